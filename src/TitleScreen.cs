using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;

public class TitleScreen : MonoBehaviour
{
    public void PlayGame()
    {
        SceneManager.LoadScene("sc_GameScene");
    }

    /// <summary>
    /// Removes the save file, so the next game starts new.
    /// </summary>
    public void DeleteSaveData()
    {
        File.Delete(Application.persistentDataPath + "/progress.dat");
    }
}
