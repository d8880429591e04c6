// Stand-in for the ad service (tamekran: full-screen ad; puan_ver: video and rewarded ads): prints
// which ad was asked for, shows nothing and gives nothing.
using UnityEngine;

public class tamekran : MonoBehaviour
{
    public void reklam_goster()
    {
        Debug.Log("Reklam: tam ekran (stand-in, gösterilmedi).");
    }
}

public class puan_ver : MonoBehaviour
{
    public void ShowAd()
    {
        Debug.Log("Reklam: video (stand-in, gösterilmedi).");
    }

    public void ShowRewardedAd()
    {
        Debug.Log("Reklam: ödüllü video (stand-in, gösterilmedi, ödül yok).");
    }
}
