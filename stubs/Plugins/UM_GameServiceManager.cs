// Stand-in for the plugin suite's game services manager: sign-in is not rebuilt, it stays signed out.
using SA.Common.Pattern;
using UnityEngine;

public class UM_GameServiceManager : Singleton<UM_GameServiceManager>
{
    public void Connect()
    {
        Debug.Log("Game services: would sign in (stand-in, stays signed out)");
    }
}
