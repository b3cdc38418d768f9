using UnityEngine;
using System.Collections.Generic;

public class GameManager : ManagerBase
{
    public enum DataType
    {
        Score,
        ScoreRecord,
        Gold
    }
    public static GameManager Instance;
    /// <summary>
    /// Raised with the type of the value that changed, so each ShowGameData label can refresh.
    /// </summary>
    public static event System.Action<DataType> CheckDataEvent;
    public static int ADTimes;
    /// <summary>
    /// The shop's item objects, rebuilt each time the shop opens.
    /// </summary>
    public List<GameObject> skinList = new List<GameObject>();
    private static int score;
    public static int Score
    {
        get { return score; }
        set
        {
            score = value;
            CheckDataEvent?.Invoke(DataType.Score);
        }
    }
    // Gold and the record are kept in PlayerPrefs, so they survive restarts.
    public static int ScoreRecord
    {
        get { return PlayerPrefs.GetInt("ScoreRecord"); }
        set
        {
            PlayerPrefs.SetInt("ScoreRecord", value);
            CheckDataEvent?.Invoke(DataType.ScoreRecord);
        }
    }
    public static int Gold
    {
        get { return PlayerPrefs.GetInt("Gold"); }
        set
        {
            PlayerPrefs.SetInt("Gold", value);
            CheckDataEvent?.Invoke(DataType.Gold);
        }
    }
    void Awake()
    {
        Instance = this;
        ADTimes = PlayerPrefs.GetInt("ADTimes");
    }
    void Start()
    {
        SceneManager.instance.OpenScene(SceneManager.SceneName.StartGame);
    }
}
