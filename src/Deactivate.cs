using UnityEngine;
using UnityEngine.SceneManagement;

public class Deactivate : MonoBehaviour
{
	public GameObject deactivate;

	private void Awake()
	{
		deactivate.SetActive(true);
	}

	void Start()
    {
	    Debug.Log("Start executed");
	    // Only when this is the active scene does it load the others; otherwise the object is
	    // switched off again.
	    if (SceneManager.GetActiveScene() == this.gameObject.scene)
	    {
		    SceneWrangler.loadScenes(gameObject.scene.name);
	    }
	    else
	    {
		    deactivate.SetActive(false);//hay que desactivarlo para que si se hace una carga actual de otra escena, no se ejecute esto y active el personaje de esa escena
	    }
    }
}
