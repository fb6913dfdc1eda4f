/*
 * Public methods load the "Start2" or "Start" scene by name, or end the running process.
 */
using System.Diagnostics;
using UnityEngine;
using UnityEngine.SceneManagement;

public class scene1 : MonoBehaviour
{
    public void showscene01()
    {
        SceneManager.LoadScene("Start2");
		
    }

    public void DoConfirmQuitYes()
    {
		
		// Kill ends the process at once, so the Application.Quit call below may never run.
		Process.GetCurrentProcess().Kill();
        Application.Quit();
    }

    public void return1()
    {
        SceneManager.LoadScene("Start");
		
    }
}
