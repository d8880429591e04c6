// Stand-in for the store (in-app purchases): it answers unpaid. The support purchase never
// completes, and it prints so.
using UnityEngine;

public class satin_alma_islemleri : MonoBehaviour
{
    public static satin_alma_islemleri Instance;

    void Awake()
    {
        Instance = this;
    }

    public void destek_ol()
    {
        Debug.Log("Destek satın alma tamamlanmadı: mağaza yok (stand-in, ödenmedi).");
    }
}
