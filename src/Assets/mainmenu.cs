using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class mainmenu : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
      
    }

    // Update is called once per frame
    void Update()
    {
    
    }

    public void PlayGame()
    {
        string selected = EventSystem.current.currentSelectedGameObject.name;
        Debug.Log(selected);
        int ind;
        if(selected=="p1")
        {
            ind=0;
        }
        else
        {
            ind=1;
        }
        gamemanager.instance.Index=ind;
         SceneManager.LoadScene("gamePlay");
    }
    public void character1()
    {
       
    
    }
     public void character2()
    {
    
    }
}
