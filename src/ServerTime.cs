/*
 * Keeps a local copy of PlayFab server time and advances it itself. Each time the app regains
 * focus it requests the time. A success stores the value and restarts a coroutine that adds one
 * second after each one-second wait. A failed request resets the stored time, stops the ticking
 * and hands a default DateTime to the callback. When the player is not logged in or there is no
 * network, no request is made and the callback gets a default DateTime at once.
 */
using UnityEngine;
using PlayFab;
using PlayFab.ClientModels;
using System;
using System.Collections;

public class ServerTime : MonoBehaviour
{
    /// <summary>
    /// A default DateTime serves as the "no server time" value throughout this class.
    /// </summary>
    DateTime time = new DateTime();
    public DateTime now { get { return time; } }
    public Coroutine timeRoutine;
    WaitForSeconds delay = new WaitForSeconds(1f);
    TimeSpan oneSecond = new TimeSpan(0,0,0,1);

    static ServerTime _instance;
    public static ServerTime Instance { get { return _instance;} }

    void Awake()
    {
        if (_instance == null)
        {
            _instance = this;
        }

        if (_instance != this)
        {
            Destroy(gameObject);
        }
    }

    void OnApplicationFocus(bool focus)
    {
        if(focus)
        {
            RequestServerTime(serverTime =>
            {
                // A default value means the request failed or was skipped.
                if(serverTime!= new DateTime())
                {
                    time = serverTime;
                }
                else
                {
                    Debug.LogWarning("Server DateTime Retrieval Failed");
                }
            });
        }
    }

    public void RequestServerTime(Action<DateTime> callback)
    {
        // This path leaves time and the ticking routine unchanged.
        if(PlayFabManager.loggedIn && Application.internetReachability != NetworkReachability.NotReachable)
        {
            PlayFabClientAPI.GetTime(new GetTimeRequest(), (result) =>
            {
                Debug.Log("<color=cyan>Server Time: </color>" + result.Time.ToString());
                time = result.Time;
                StartTimeRoutine();
                callback(result.Time);
            }, (error) =>
            {
                Debug.LogWarning("<color=red>Could not get ServerTime</color>");
                // Resetting here makes now report the "no server time" value until the next
                // success.
                time = new DateTime();
                StopTimeRoutine();
                callback(new DateTime());
            }, null);
        }
        else
        {
            callback(new DateTime());
        }
    }

    public void StopTimeRoutine()
    {
        if(timeRoutine != null)
        {
            StopCoroutine(timeRoutine);
        }
    }

    public void StartTimeRoutine()
    {
        if(timeRoutine != null)
        {
            StopCoroutine(timeRoutine);
        }
       // Stopping the previous routine first keeps a single ticker; two would add two seconds per
       // wait.
       timeRoutine = StartCoroutine(TimeRoutine());
    }

    IEnumerator TimeRoutine()
    {
        while(true)
        {
            // The first increment comes one wait after the start, so right after a fetch now
            // equals the server value.
            yield return delay;
            time = time.Add(oneSecond);
        }
    }
}
