using UnityEngine;
using UnityEngine.SceneManagement;

public class Splash : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Waits 3 seconds before switching scene; the name passed must match the LoadMain method
        // exactly.
        Invoke("LoadMain", 3);
    }

    // Update is called once per frame
    void Update()
    {

    }

    void LoadMain()
    {
        // The scene must be in the build settings under this exact name.
        SceneManager.LoadScene("1.MainMenu");
    }
}
