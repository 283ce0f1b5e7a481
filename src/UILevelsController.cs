using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The level buttons of the levels page: one a level, open up to the one after the saved progress.
/// </summary>
public class UILevelsController : MonoBehaviour
{
    public void InstanceLevelsButtons()
    {
        GameManager game = GameManager.Instance;
        int lastOpen = Mathf.Max(PreferencesManager.Instance.GetProgress() + 1, game.firstLevel);
        for (int level = game.firstLevel; level <= game.lastLevel; level++)
        {
            GameObject button = (GameObject)Instantiate(Resources.Load("LevelButton"));
            button.name = "LevelButton" + level.ToString("000");
            button.transform.SetParent(transform);
            int number = level;
            button.GetComponent<Button>().interactable = level <= lastOpen;
            button.GetComponent<Button>().onClick.AddListener(() => game.StartLevel(number));
        }
    }
}
