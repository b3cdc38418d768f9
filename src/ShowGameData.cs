/*
 * Keeps a UI Text showing one GameManager value chosen by Type, refreshing it on enable and
 * whenever GameManager raises CheckDataEvent for that type while the component is enabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShowGameData : MonoBehaviour
{
    public GameManager.DataType Type;
    Text _showtext ;
    Text ShowText
    {
        get
        {
            if(_showtext == null)
            {
                _showtext = GetComponent<Text>();
            }
            return _showtext;
        }
    }

    private void OnEnable()
    {
        CheckData(Type);
        GameManager.CheckDataEvent+= CheckData;
    }
    private void OnDisable()
    {
        GameManager.CheckDataEvent-= CheckData;
    }

    void CheckData(GameManager.DataType _dt)
    {
        // Every subscribed label receives each event, so those whose Type differs return without
        // touching their text.
        if(_dt != Type)
            return;
        switch(_dt)
        {
            case GameManager.DataType.Score : ShowText.text = GameManager.Score.ToString(); break;
            case GameManager.DataType.ScoreRecord : ShowText.text = GameManager.ScoreRecord.ToString(); break;
            case GameManager.DataType.Gold : ShowText.text = GameManager.Gold.ToString(); break;
        }        
    }
}
