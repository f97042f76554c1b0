/*
 * Bootstraps a test scene on top of the s1 stadium. Unless s1 is already active, it loads the
 * stadium and then reloads this scene additively once s1 is in. When the scene named test arrives,
 * it enables the Match object's TestMatch and adds a CameraController to the main camera.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadTestStadium : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
        if(SceneManager.GetActiveScene().name == "s1") return;
        SceneManager.LoadSceneAsync("Scenes/stadiums/s1");
        // Read before the stadium replaces this scene, because the handler needs the path later.
        string testname = gameObject.scene.path;
        UnityEngine.Events.UnityAction<Scene, LoadSceneMode> onLoaded = null;
        SceneManager.sceneLoaded += onLoaded = delegate(Scene scene, LoadSceneMode mode) 
        { 
            if(scene.name == "s1")
            {
                SceneManager.LoadSceneAsync(testname, LoadSceneMode.Additive); 
            }
            if(scene.name == "test")
            {
                // The handler removes itself through the captured variable once test has loaded.
                SceneManager.sceneLoaded -= onLoaded;
                TestMatch match = GameObject.Find("Match").GetComponent<TestMatch>();
                match.enabled = true;
                GameObject mainCamera = GameObject.Find("Main Camera");
                mainCamera.AddComponent<CameraController>();
            }
        };
	}
	
	// Update is called once per frame
	void Update ()
    {
    
    }
}
