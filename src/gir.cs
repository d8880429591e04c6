/*
 * Acts as a startup screen: it loads the `anamenu` scene after ten seconds and saves the first-run
 * preferences.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class gir : MonoBehaviour {

	// Use this for initialization
	string dil;
	public int dil_kodu;
	public bl_SceneLoader sc;
	void Start () {
        StartCoroutine("giris");
		if(dil_kodu==0){
			dil = Application.systemLanguage.ToString();
			if(dil=="Turkish"){
				PlayerPrefs.SetInt("dil",1);
			}
			else{
				PlayerPrefs.SetInt("dil",2);
			}
		}

		if(PlayerPrefs.GetInt("ilk_giris")==0){
			PlayerPrefs.SetInt("ilk_giris",1);
			PlayerPrefs.SetInt("joystick",1);
		}	

		
	}
    private void Awake()
    {
		// `Awake` runs before `Start`, so a missing `dil` key reads as 0 and triggers language
		// detection.
		dil_kodu=PlayerPrefs.GetInt("dil");
	}

	// Update is called once per frame
	void Update () {
		
	}

	IEnumerator giris(){
		yield return new WaitForSeconds(10);
		sc.LoadLevel("anamenu");
	}
}
