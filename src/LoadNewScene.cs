using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Button hook that plays a click and switches to the scene named in SceneName.
/// </summary>
public class LoadNewScene : MonoBehaviour
{
    public string SceneName;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void LoadScene()
    {
        SoundManager.Instance.playClick();
        // SceneName must match a scene in the build settings or loading fails.
        SceneManager.LoadScene(SceneName);
    }

};
