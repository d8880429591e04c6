/*
 * Sets the support message and button label every frame, in Turkish when the saved "dil"
 * preference is 1 and in English otherwise, and passes the button press to the shared
 * satin_alma_islemleri instance.
 */
using UnityEngine;
using UnityEngine.UI;
public class destek_ol_bt : MonoBehaviour {
    public Text destek_ol_text;
    public Text destek_ol_bt_text;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Any other value selects English, including an unset key, which GetInt reads as 0.
        if (PlayerPrefs.GetInt("dil")==1)
        {
            destek_ol_text.text = "SUNUCU HİZMETLERİ İÇİN BİR MİKTAR DESTEĞE İHTİYACIMIZ VARDIR. AŞAĞIDA BULUNAN BUTONDAN BİZE DESTEK OLUR MUSUNUZ?";
            destek_ol_bt_text.text = "DESTEK OL";
        }
        else
        {
            destek_ol_text.text = "WE NEED A QUALITY SUPPORT FOR SERVER SERVICES. WE HAVE SUPPORT FROM THE BELT WHO HAS FOUNDED BELOW?";
            destek_ol_bt_text.text = "SUPPORT";
        }
	}

    public void destek_ol_butonu()
    {
        satin_alma_islemleri.Instance.destek_ol();
    }
}
