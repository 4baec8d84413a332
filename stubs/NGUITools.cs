// Stand-in for NGUITools of the NGUI interface toolkit, which no registry serves: only SetActive.
using UnityEngine;

public static class NGUITools
{
    public static void SetActive(GameObject go, bool state)
    {
        go.SetActive(state);
    }
}
