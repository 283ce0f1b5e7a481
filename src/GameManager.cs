using UnityEngine;

/// <summary>
/// Starts the levels: loads a level's location, hides the menu and shows the inventory; after a
/// completed level it starts the next one, or shows the last level window after the last.
/// </summary>
public class GameManager : MonoBehaviour
{
    public int firstLevel = 4;
    public int lastLevel = 75;
    // The pause after a completed level, so its last sounds and moves can finish.
    public float nextLevelDelay = 1f;

    public int currentLevel;
    public LocationController currentLocationController;

    public static GameManager Instance
    {
        get;
        private set;
    }

    void Awake()
    {
        if (Instance == null)
        {
            Instance = this;
        }
    }

    public void StartLevel(int level)
    {
        if (currentLocationController != null)
        {
            Destroy(currentLocationController.gameObject);
        }
        InventoryController.Instance.Clear();
        GameObject location = (GameObject)Instantiate(Resources.Load("Levels/Level" + level.ToString("000")));
        currentLevel = level;
        currentLocationController = location.GetComponent<LocationController>();
        UIManager.Instance.HideMenu();
        UIManager.Instance.ShowInventory();
    }

    public void OnLevelCompleted()
    {
        Invoke("StartNextLevel", nextLevelDelay);
    }

    void StartNextLevel()
    {
        if (currentLevel >= lastLevel)
        {
            UIManager.Instance.ShowWindow(UIManager.WIDGET_LAST_LEVEL_WINDOW);
        }
        else
        {
            StartLevel(currentLevel + 1);
        }
    }
}
