using UnityEngine;

/// <summary>
/// Keeps one instance alive across scenes with the game's settings, which the scene sets.
/// </summary>
public class GameSettings : MonoBehaviour
{
    #region Instance

    private static GameSettings instance;

    public static GameSettings Instance
    {
        get { return instance; }
    }

    #endregion

    public string[] IAPSkus;

    #region Unity lifecycle

    void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
        else if (instance != this)
        {
            Destroy(gameObject);
            return;
        }
        DontDestroyOnLoad(this.gameObject);
    }

    #endregion
}
