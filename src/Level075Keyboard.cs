/// <summary>
/// Level 75 keyboard, which uses the Keyboard behaviour unchanged.
/// </summary>
public class Level075Keyboard : Keyboard
{
}
