/*
 * Keeps one persistent instance across scene loads that stores the chosen character index, and
 * spawns the matching prefab from its array whenever the gameplay scene loads. The main menu sets
 * Index before loading gameplay.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class gamemanager: MonoBehaviour
{
   [SerializeField] private GameObject[] characters;
    private int _index;
    public static gamemanager instance;
    public int Index { get{
        return _index;
    }
    set{
        _index=value;
    }
    }

    // Start is called before the first frame update
    void Start()
    {
        
    }
     private void Awake()
    {
        // A second copy destroys itself, so only the first instance survives.
        if (instance == null)
        {
            instance = this;
            DontDestroyOnLoad(this.gameObject);
        }
        else
        {
            Destroy(this.gameObject);
        }
    }
   private void OnEnable()
    {
        SceneManager.sceneLoaded += OnLevelLoaded;
    }

    private void OnDisable()
    {
        SceneManager.sceneLoaded -= OnLevelLoaded;
    }
   
   void OnLevelLoaded(Scene scene, LoadSceneMode mode)
   {
       if(scene.name=="gamePlay")
       {
           // Index must be a valid position in characters; the menu only sets 0 or 1.
           Instantiate(characters[Index]);
       }
   }
}
