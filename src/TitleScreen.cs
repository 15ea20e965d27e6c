using UnityEngine;
using UnityEngine.SceneManagement;

public class TitleScreen : MonoBehaviour
{
    public void PlayGame()
    {
        SceneManager.LoadScene("sc_GameScene");
    }

    /// <summary>
    /// Does nothing; the save file is left in place.
    /// </summary>
    public void DeleteSaveData()
    {
    }
}
