/*
 * Keeps one persistent component that starts FB.Init on startup and calls FB.ActivateApp at
 * startup and on each resume, running Init first whenever IsInitialized is false.
 */
using UnityEngine;
using Facebook.Unity;

public class FacebookManager : MonoBehaviour
{
    #region Instance

    private static FacebookManager instance;

    public static FacebookManager Instance
    {
        get { return instance; }
    }
    #endregion


    private bool isInvite;

    private void Start()
    {
    }

    #region Unity lifecycle

    void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
        else if (instance != null)
        {
            Destroy(gameObject);
            return;
        }
        DontDestroyOnLoad(gameObject);

        // Starts Init with the completion and visibility callbacks. ActivateFacebookControl then
        // calls ActivateApp right away, or through a second Init's callback if IsInitialized is
        // still false at that moment.
        FB.Init(OnInitComplete, OnHideUnity, null);

        ActivateFacebookControl();
    }

    private void OnApplicationPause(bool pauseStatus)
    {
        // pauseStatus is false when the app resumes.
        if (!pauseStatus)
        {
            if (FB.IsInitialized)
            {
                FB.ActivateApp();
            }
            else
            {
                //Handle FB.Init
                FB.Init(delegate () {
                    FB.ActivateApp();
                }
                  );
            }
        }
    }

    private void ActivateFacebookControl()
    {
        if (FB.IsInitialized)
        {
            FB.ActivateApp();
        }
        else
        {
            FB.Init(delegate () {
                FB.ActivateApp();
            }
              );
        }
    }
    #endregion

    void OnInitComplete()
    {
        if (FB.IsLoggedIn)
        {

        }
        else
        {
            // Logged whenever Init completes without a logged-in user, not only after a cancelled
            // login.
            Debug.Log("User cancelled login");
        }
    }

    void OnHideUnity(bool isGameShown)
    {
        Debug.Log("FBManager Is game showing? " + isGameShown);

    }


}
