using UnityEngine;
using System;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

// MenuManager closely interacts with the UI (Buttons, Texts, etc.)
public class MenuManager : MonoBehaviour
{
    [SerializeField] private GameObject _pausePanel;
    [SerializeField] private Text _levelText;
    [SerializeField] private Text _timeText;
    private float _gameTime;
    private bool _curPause;
    private bool _defeat;
    private int _level = 1;
    // Prepares for starting the game (resets the time scale)
    private void Start()
    {
        // timeScale survives scene loads, so a defeat pause would otherwise freeze this scene.
        Time.timeScale = 1;
    }

    // Checks for Defeat, runs timer
    private void Update()
    {
        // Three real seconds make one game minute; scaled delta stops the clock while paused.
        _gameTime += Time.deltaTime / 3;
        // E.g. 75 minutes shows 13:15; Hours wraps after a day.
        TimeSpan gameTime = new TimeSpan(12 + (int)_gameTime / 60, (int)_gameTime % 60, 0);
        _timeText.text = string.Format("{0:00}:{1:00}", gameTime.Hours, gameTime.Minutes);
        _levelText.text = "LVL " + _level.ToString();
        // HP stays 0 every frame, so _defeat limits the pause and ad to one firing.
        if (!_defeat && PlayerPrefs.GetInt("HP", 100) == 0)
        {
            _defeat = true;
            Pause(true);
        }

    }

    // Open/Close Pause Panel
    public void Pause(bool pause)
    {
        if (pause)
        {
            AdManager.ShowInter();
        }
        Time.timeScale = pause ? 0 : 1;
        _pausePanel.SetActive(pause);
    }

    // Closes game scene, opens the menu scene
    public void Menu()
    {
        SceneManager.LoadScene("MenuScene");

    }
}
