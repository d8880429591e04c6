/*
 * Turns saved progress into menu state for three groups of eight levels: tank training, soldier
 * training and missions. giris_kontrol reads the language and the unlock values and writes one
 * label per button. The three *_ac handlers read the same values again at click time and pass the
 * level name to the scene loader only if it passes. The mission group sits behind a gate that
 * opens only when both eighth training keys are nonzero; while it is closed, the mission arrows
 * are hidden and four mission labels show a hint instead. Start picks the first mission page
 * before calling giris_kontrol, because the arrow state there is derived from which page is
 * visible.
 */
using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// Menu controller for training and mission buttons. PlayerPrefs keys tank_egitimN, asker_egitimN
/// and gorevN (N = 1..8) store 1 when unlocked; a missing key reads as 0, so everything except
/// level 1 of each group starts locked.
/// </summary>
public class level_kilit_sistemi : MonoBehaviour {
    /// <summary>
    /// Each of the three label arrays must hold at least 8 entries. Labels are written by fixed
    /// index 0..7, so a shorter array throws IndexOutOfRangeException inside giris_kontrol.
    /// </summary>
    public Text[] tank_egitim_textler;
    /// <summary>
    /// Soldier training labels use the same index rule as the tank ones: key asker_egitimN is shown
    /// in element N-1.
    /// </summary>
    public Text[] asker_egitim_textler;
    /// <summary>
    /// Mission labels 0..3 hold either mission names or the hint words, depending on the gate;
    /// labels 4..7 are written only while the gate is open.
    /// </summary>
    public Text[] gorev_textler;
    /// <summary>
    /// Every load goes through this scene loader, and the level name passed in is used directly as
    /// the scene name.
    /// </summary>
    public bl_SceneLoader sc;
    /// <summary>
    /// The six text fragments below are assigned at the top of every giris_kontrol call and are
    /// read nowhere else.
    /// </summary>
    string egitim_tr;
    string egitim_en;
    string kilitli_tr;
    string kilitli_en;
    string gorev_tr;
    string gorev_en;
    /// <summary>
    /// Cached copy of the dil setting, refreshed only at the start of giris_kontrol.
    /// </summary>
    int dilno;
    /// <summary>
    /// The two mission pages and their arrows are switched as a set of four, in Start, in both
    /// arrow handlers and in giris_kontrol.
    /// </summary>
    public GameObject gorev_panel_1;
    public GameObject gorev_panel_2;
    public GameObject gorev_sol_ok;
    public GameObject gorev_sag_ok;
	// Use this for initialization
    void Start()
    {
        // Start always opens the first mission page. Only the right arrow is shown because there
        // is nothing to the left of page one.
        gorev_panel_1.SetActive(true);
        // Page two must start inactive: giris_kontrol picks the arrows from
        // gorev_panel_2.activeSelf, so this line fixes which arrow it shows when the gate is open.
        gorev_panel_2.SetActive(false);
        gorev_sol_ok.SetActive(false);
        // These arrow states hold only until giris_kontrol runs, since it sets both arrows again
        // from the gate and the visible page.
        gorev_sag_ok.SetActive(true);
        // Labels are filled once at start and again after butun_bolumleri_ac. They do not follow
        // later changes to the "dil" language setting on their own.
        giris_kontrol();		
	}

    /// <summary>
    /// Page switching only toggles visibility. Both arrows must stay in step with the visible panel
    /// so neither one points at the page already showing.
    /// </summary>
    public void gorev_sol_ok_bt()
    {

        // Nothing here checks the mission gate; it relies on giris_kontrol having hidden both
        // arrows while missions are closed.
        gorev_panel_1.SetActive(true);
        gorev_panel_2.SetActive(false);
        gorev_sol_ok.SetActive(false);
        gorev_sag_ok.SetActive(true);
    }

    public void gorev_sag_ok_bt()
    {
        // Mirror of gorev_sol_ok_bt: page two becomes visible, so only the left arrow is offered.
        gorev_panel_1.SetActive(false);
        gorev_panel_2.SetActive(true);
        gorev_sol_ok.SetActive(true);
        gorev_sag_ok.SetActive(false);
    }

    /// <summary>
    /// Rebuilds every label from PlayerPrefs. dil == 1 selects Turkish; any other value, including
    /// a missing key (0), selects English.
    /// </summary>
    public void giris_kontrol()
    {
        // Reading dil here rather than once in Start lets any later call of this method pick up a
        // changed language.
        dilno = PlayerPrefs.GetInt("dil");
        // Trailing spaces keep the number apart from the word: "TRAINING " + "3" gives "TRAINING
        // 3".
        egitim_tr = "EĞİTİM ";
        egitim_en = "TRAINING ";
        // The locked words have no trailing space because no level number is appended to them.
        kilitli_tr = "KİLİTLİ";
        kilitli_en = "LOCKED";
        gorev_tr = "GÖREV ";
        // With dil 1, mission 3 reads "GÖREV 3"; with any other value it reads "TASK 3".
        gorev_en = "TASK ";
        //tank egitim kontrolleri///
        if (PlayerPrefs.GetInt("tank_egitim1") == 0)
        {
            // For level 1 both sides of the key test give the same text, so the stored
            // tank_egitim1 value never changes its label: key 0 with dil 1 gives "EĞİTİM 1", and
            // key 1 with dil 0 gives "TRAINING 1".
            if (dilno == 1)
            {
                tank_egitim_textler[0].text = egitim_tr + "1";

            }
            else
            {
                tank_egitim_textler[0].text = egitim_en + "1";
            }

        }
        else if (dilno == 1)
        {
            // Here the key is nonzero, yet the text matches the zero branch above word for word.
            tank_egitim_textler[0].text = egitim_tr + "1";
        }
        else
        {
            tank_egitim_textler[0].text = egitim_en + "1";
        }
        // Levels 2..8 show LOCKED while their key is 0. Any nonzero value shows the name here, but
        // the loader only accepts exactly 1.
        if (PlayerPrefs.GetInt("tank_egitim2") == 0)
        {
            // Trace: tank_egitim2 missing and dil 1 gives "KİLİTLİ"; tank_egitim2 set to 1 and dil
            // 2 gives "TRAINING 2", because only dil exactly 1 picks Turkish.
            if (dilno == 1)
            {
                tank_egitim_textler[1].text = kilitli_tr;

            }
            else
            {
                tank_egitim_textler[1].text = kilitli_en;
            }

        }
        else if (dilno == 1)
        {
            tank_egitim_textler[1].text = egitim_tr + "2";
        }
        else
        {
            tank_egitim_textler[1].text = egitim_en + "2";
        }
        // Levels 3..8 repeat the same test, and the array index is always the level number minus
        // one, so key tank_egitim3 drives tank_egitim_textler[2].
        if (PlayerPrefs.GetInt("tank_egitim3") == 0)
        {
            if (dilno == 1)
            {
                tank_egitim_textler[2].text = kilitli_tr;

            }
            else
            {
                tank_egitim_textler[2].text = kilitli_en;
            }

        }
        else if (dilno == 1)
        {
            tank_egitim_textler[2].text = egitim_tr + "3";
        }
        else
        {
            tank_egitim_textler[2].text = egitim_en + "3";
        }
        if (PlayerPrefs.GetInt("tank_egitim4") == 0)
        {
            if (dilno == 1)
            {
                tank_egitim_textler[3].text = kilitli_tr;

            }
            else
            {
                tank_egitim_textler[3].text = kilitli_en;
            }

        }
        else if (dilno == 1)
        {
            tank_egitim_textler[3].text = egitim_tr + "4";
        }
        else
        {
            tank_egitim_textler[3].text = egitim_en + "4";
        }
        // From here on each block differs only in key name, index and digit; adding a level would
        // need its own block and one more array entry in the inspector.
        if (PlayerPrefs.GetInt("tank_egitim5") == 0)
        {
            if (dilno == 1)
            {
                tank_egitim_textler[4].text = kilitli_tr;

            }
            else
            {
                tank_egitim_textler[4].text = kilitli_en;
            }

        }
        else if (dilno == 1)
        {
            tank_egitim_textler[4].text = egitim_tr + "5";
        }
        else
        {
            tank_egitim_textler[4].text = egitim_en + "5";
        }

        if (PlayerPrefs.GetInt("tank_egitim6") == 0)
        {
            if (dilno == 1)
            {
                tank_egitim_textler[5].text = kilitli_tr;

            }
            else
            {
                tank_egitim_textler[5].text = kilitli_en;
            }

        }
        else if (dilno == 1)
        {
            tank_egitim_textler[5].text = egitim_tr + "6";
        }
        else
        {
            tank_egitim_textler[5].text = egitim_en + "6";
        }

        if (PlayerPrefs.GetInt("tank_egitim7") == 0)
        {
            if (dilno == 1)
            {
                tank_egitim_textler[6].text = kilitli_tr;

            }
            else
            {
                tank_egitim_textler[6].text = kilitli_en;
            }

        }
        else if (dilno == 1)
        {
            tank_egitim_textler[6].text = egitim_tr + "7";
        }
        else
        {
            tank_egitim_textler[6].text = egitim_en + "7";
        }

        // tank_egitim8 is read again below as half of the mission gate, so this one key controls
        // both its own label and whether the mission group opens.
        if (PlayerPrefs.GetInt("tank_egitim8") == 0)
        {
            if (dilno == 1)
            {
                tank_egitim_textler[7].text = kilitli_tr;

            }
            else
            {
                tank_egitim_textler[7].text = kilitli_en;
            }

        }
        else if (dilno == 1)
        {
            tank_egitim_textler[7].text = egitim_tr + "8";
        }
        else
        {
            tank_egitim_textler[7].text = egitim_en + "8";
        }

        //askeri egitim kontrolleri////

        if (PlayerPrefs.GetInt("asker_egitim1") == 0)
        {
            // The soldier group repeats the tank logic key for key, writing into
            // asker_egitim_textler with the same index rule.
            if (dilno == 1)
            {
                asker_egitim_textler[0].text = egitim_tr + "1";

            }
            else
            {
                asker_egitim_textler[0].text = egitim_en + "1";
            }

        }
        else if (dilno == 1)
        {
            asker_egitim_textler[0].text = egitim_tr + "1";
        }
        else
        {
            asker_egitim_textler[0].text = egitim_en + "1";
        }
        // Trace: asker_egitim2 = 1 with dil 1 gives "EĞİTİM 2". The prefix is shared with the tank
        // group, so both groups show the same words and differ only in which array they fill.
        if (PlayerPrefs.GetInt("asker_egitim2") == 0)
        {
            if (dilno == 1)
            {
                asker_egitim_textler[1].text = kilitli_tr;

            }
            else
            {
                asker_egitim_textler[1].text = kilitli_en;
            }

        }
        else if (dilno == 1)
        {
            asker_egitim_textler[1].text = egitim_tr + "2";
        }
        else
        {
            asker_egitim_textler[1].text = egitim_en + "2";
        }
        if (PlayerPrefs.GetInt("asker_egitim3") == 0)
        {
            if (dilno == 1)
            {
                asker_egitim_textler[2].text = kilitli_tr;

            }
            else
            {
                asker_egitim_textler[2].text = kilitli_en;
            }

        }
        else if (dilno == 1)
        {
            asker_egitim_textler[2].text = egitim_tr + "3";
        }
        else
        {
            asker_egitim_textler[2].text = egitim_en + "3";
        }
        if (PlayerPrefs.GetInt("asker_egitim4") == 0)
        {
            if (dilno == 1)
            {
                asker_egitim_textler[3].text = kilitli_tr;

            }
            else
            {
                asker_egitim_textler[3].text = kilitli_en;
            }

        }
        else if (dilno == 1)
        {
            asker_egitim_textler[3].text = egitim_tr + "4";
        }
        else
        {
            asker_egitim_textler[3].text = egitim_en + "4";
        }
        if (PlayerPrefs.GetInt("asker_egitim5") == 0)
        {
            if (dilno == 1)
            {
                asker_egitim_textler[4].text = kilitli_tr;

            }
            else
            {
                asker_egitim_textler[4].text = kilitli_en;
            }

        }
        else if (dilno == 1)
        {
            asker_egitim_textler[4].text = egitim_tr + "5";
        }
        else
        {
            asker_egitim_textler[4].text = egitim_en + "5";
        }

        if (PlayerPrefs.GetInt("asker_egitim6") == 0)
        {
            if (dilno == 1)
            {
                asker_egitim_textler[5].text = kilitli_tr;

            }
            else
            {
                asker_egitim_textler[5].text = kilitli_en;
            }

        }
        else if (dilno == 1)
        {
            asker_egitim_textler[5].text = egitim_tr + "6";
        }
        else
        {
            asker_egitim_textler[5].text = egitim_en + "6";
        }


        if (PlayerPrefs.GetInt("asker_egitim7") == 0)
        {
            if (dilno == 1)
            {
                asker_egitim_textler[6].text = kilitli_tr;

            }
            else
            {
                asker_egitim_textler[6].text = kilitli_en;
            }

        }
        else if (dilno == 1)
        {
            asker_egitim_textler[6].text = egitim_tr + "7";
        }
        else
        {
            asker_egitim_textler[6].text = egitim_en + "7";
        }

        // asker_egitim8 is the other half of the mission gate checked right after this block.
        if (PlayerPrefs.GetInt("asker_egitim8") == 0)
        {
            if (dilno == 1)
            {
                asker_egitim_textler[7].text = kilitli_tr;

            }
            else
            {
                asker_egitim_textler[7].text = kilitli_en;
            }

        }
        else if (dilno == 1)
        {
            asker_egitim_textler[7].text = egitim_tr + "8";
        }
        else
        {
            asker_egitim_textler[7].text = egitim_en + "8";
        }

        //minnak gorevleri kontrol///
        if (PlayerPrefs.GetInt("tank_egitim8") != 0 && PlayerPrefs.GetInt("asker_egitim8")!=0)
        {
            // The arrows follow the page shown, also when the gate has just been opened.
            gorev_sol_ok.SetActive(gorev_panel_2.activeSelf);
            // Example: right after Start, page two is inactive, so the left arrow is hidden and
            // the right one shown; after gorev_sag_ok_bt, page two is active and the pair flips.
            gorev_sag_ok.SetActive(!gorev_panel_2.activeSelf);

            // Like the training levels, mission 1 always shows its name once the gate is open.
            if (PlayerPrefs.GetInt("gorev1") == 0)
            {
                if (dilno == 1)
                {
                    // Mission names use the GÖREV/TASK prefix instead of the training prefix, but
                    // the locked words are shared.
                    gorev_textler[0].text = gorev_tr + "1";

                }
                else
                {
                    gorev_textler[0].text = gorev_en + "1";
                }

            }
            else if (dilno == 1)
            {
                gorev_textler[0].text = gorev_tr + "1";

            }
            else
            {
                gorev_textler[0].text = gorev_en + "1";
            }

           
            // Missions 2..8 follow the training pattern. Their keys are read only while the gate
            // is open, so a stored gorev value has no effect on the labels before that.
            if (PlayerPrefs.GetInt("gorev2") == 0)
            {
                if (dilno == 1)
                {
                    gorev_textler[1].text = kilitli_tr;

                }
                else
                {
                    gorev_textler[1].text = kilitli_en;
                }

            }
            else if (dilno == 1)
            {
                gorev_textler[1].text = gorev_tr + "2";
            }
            else
            {
                gorev_textler[1].text = gorev_en + "2";
            }
            if (PlayerPrefs.GetInt("gorev3") == 0)
            {
                if (dilno == 1)
                {
                    gorev_textler[2].text = kilitli_tr;

                }
                else
                {
                    gorev_textler[2].text = kilitli_en;
                }

            }
            else if (dilno == 1)
            {
                gorev_textler[2].text = gorev_tr + "3";
            }
            else
            {
                gorev_textler[2].text = gorev_en + "3";
            }
            if (PlayerPrefs.GetInt("gorev4") == 0)
            {
                if (dilno == 1)
                {
                    gorev_textler[3].text = kilitli_tr;

                }
                else
                {
                    gorev_textler[3].text = kilitli_en;
                }

            }
            else if (dilno == 1)
            {
                gorev_textler[3].text = gorev_tr + "4";
            }
            else
            {
                gorev_textler[3].text = gorev_en + "4";
            }

            if (PlayerPrefs.GetInt("gorev5") == 0)
            {
                if (dilno == 1)
                {
                    gorev_textler[4].text = kilitli_tr;

                }
                else
                {
                    gorev_textler[4].text = kilitli_en;
                }

            }
            else if (dilno == 1)
            {
                gorev_textler[4].text = gorev_tr + "5";
            }
            else
            {
                gorev_textler[4].text = gorev_en + "5";
            }

            if (PlayerPrefs.GetInt("gorev6") == 0)
            {
                if (dilno == 1)
                {
                    gorev_textler[5].text = kilitli_tr;

                }
                else
                {
                    gorev_textler[5].text = kilitli_en;
                }

            }
            else if (dilno == 1)
            {
                gorev_textler[5].text = gorev_tr + "6";
            }
            else
            {
                gorev_textler[5].text = gorev_en + "6";
            }


            if (PlayerPrefs.GetInt("gorev7") == 0)
            {
                if (dilno == 1)
                {
                    gorev_textler[6].text = kilitli_tr;

                }
                else
                {
                    gorev_textler[6].text = kilitli_en;
                }

            }
            else if (dilno == 1)
            {
                gorev_textler[6].text = gorev_tr + "7";
            }
            else
            {
                gorev_textler[6].text = gorev_en + "7";
            }

            // gorev8 is the last label written in the open branch. With the gate open, all eight
            // mission labels are overwritten, which replaces any hint words left from an earlier
            // closed-gate call.
            if (PlayerPrefs.GetInt("gorev8") == 0)
            {
                if (dilno == 1)
                {
                    gorev_textler[7].text = kilitli_tr;

                }
                else
                {
                    gorev_textler[7].text = kilitli_en;
                }

            }
            else if (dilno == 1)
            {
                gorev_textler[7].text = gorev_tr + "8";
            }
            else
            {
                gorev_textler[7].text = gorev_en + "8";
            }
        }
        else
        {
            // While missions are gated, both arrows are hidden so the player cannot reach page
            // two. The first four mission labels are reused to spell out a four-word hint.
            gorev_sol_ok.SetActive(false);
            // Only the arrows change here; whichever mission page is active stays visible as it
            // is.
            gorev_sag_ok.SetActive(false);
            // Each hint word goes into its own label, so the message reads across labels 0..3 in
            // index order.
            if (dilno == 1)
            {
                // Only indices 0..3 are overwritten. Labels 4..7 keep whatever text they already
                // had.
                gorev_textler[0].text = "ÖNCE";
                gorev_textler[1].text = "EĞİTİM";
                gorev_textler[2].text = "GÖREVLERİNİ";
                gorev_textler[3].text = "BİTİR.";
            }
            else
            {
                // The English words map index by index onto the Turkish ones above, one word per
                // label.
                gorev_textler[0].text = "BEFORE";
                gorev_textler[1].text = "HAVE";
                gorev_textler[2].text = "TRAINING";
                gorev_textler[3].text = "FINISH.";
            }
        }
    }
    /// <summary>
    /// Only the exact names "tank_egitim1".."tank_egitim8" do anything; any other string is
    /// silently ignored. Levels 2..8 load only when their key equals exactly 1.
    /// </summary>
    public void tank_egitim_ac(string bolum_adi)
    {
        // The tests are separate ifs rather than else-ifs, but since the names differ, at most one
        // can match per call.
        if (bolum_adi == "tank_egitim1")
        {
            // Level 1 loads without checking any key.
            sc.LoadLevel(bolum_adi);

        }
        // tank_egitim2..8 are checked for exactly 1 at click time, independent of what the label
        // currently shows.
        if (bolum_adi == "tank_egitim2")
        {
            // The scene name doubles as the PlayerPrefs key, so the string passed in is what gets
            // checked. Any value other than 1, missing keys included, takes the log branch.
            if (PlayerPrefs.GetInt("tank_egitim2") == 1)
            {

                sc.LoadLevel(bolum_adi);
            }
            else
            {
                // A refused load is only logged; nothing here changes the UI.
                Debug.Log("Level Açık Değil.");
            }

        }
        if (bolum_adi == "tank_egitim3")
        {
            if (PlayerPrefs.GetInt("tank_egitim3") == 1)
            {

                sc.LoadLevel(bolum_adi);
            }
            else
            {
                Debug.Log("Level Açık Değil.");
            }

        }
        if (bolum_adi == "tank_egitim4")
        {
            if (PlayerPrefs.GetInt("tank_egitim4") == 1)
            {

                sc.LoadLevel(bolum_adi);
            }
            else
            {
                Debug.Log("Level Açık Değil.");
            }

        }
        if (bolum_adi == "tank_egitim5")
        {
            if (PlayerPrefs.GetInt("tank_egitim5") == 1)
            {

                sc.LoadLevel(bolum_adi);
            }
            else
            {
                Debug.Log("Level Açık Değil.");
            }

        }

        if (bolum_adi == "tank_egitim6")
        {
            if (PlayerPrefs.GetInt("tank_egitim6") == 1)
            {

                sc.LoadLevel(bolum_adi);
            }
            else
            {
                Debug.Log("Level Açık Değil.");
            }

        }

        if (bolum_adi == "tank_egitim7")
        {
            if (PlayerPrefs.GetInt("tank_egitim7") == 1)
            {

                sc.LoadLevel(bolum_adi);
            }
            else
            {
                Debug.Log("Level Açık Değil.");
            }

        }

        // Level 8 uses the same exact-1 test, even though the mission gate only needs tank_egitim8
        // to be nonzero.
        if (bolum_adi == "tank_egitim8")
        {
            if (PlayerPrefs.GetInt("tank_egitim8") == 1)
            {

                sc.LoadLevel(bolum_adi);
            }
            else
            {
                Debug.Log("Level Açık Değil.");
            }

        }
    }

    /// <summary>
    /// Missions open only after both eighth training levels are unlocked; otherwise this just logs
    /// a message. Within the gate, gorev1 always loads and gorev2..8 need their key to equal 1.
    /// </summary>
    public void gorev_bolum_ac(string bolum_adi)
    {
        // Same condition as the gate in giris_kontrol, so the mission labels and the loader agree
        // on when missions open. Example: tank_egitim8 = 1 and asker_egitim8 = 0 make the
        // condition false, so even gorev1 only logs.
        if (PlayerPrefs.GetInt("tank_egitim8") != 0 && PlayerPrefs.GetInt("asker_egitim8") != 0)
        {
            // Inside the gate, gorev1 needs no key of its own.
            if (bolum_adi == "gorev1")
            {
                sc.LoadLevel(bolum_adi);

            }
            if (bolum_adi == "gorev2")
            {
                // gorev2..8 each require their own key to equal exactly 1, on top of the gate.
                if (PlayerPrefs.GetInt("gorev2") == 1)
                {

                    sc.LoadLevel(bolum_adi);
                }
                else
                {
                    Debug.Log("Level Açık Değil.");
                }

            }
            if (bolum_adi == "gorev3")
            {
                if (PlayerPrefs.GetInt("gorev3") == 1)
                {

                    sc.LoadLevel(bolum_adi);
                }
                else
                {
                    Debug.Log("Level Açık Değil.");
                }

            }
            if (bolum_adi == "gorev4")
            {
                if (PlayerPrefs.GetInt("gorev4") == 1)
                {

                    sc.LoadLevel(bolum_adi);
                }
                else
                {
                    Debug.Log("Level Açık Değil.");
                }

            }

            if (bolum_adi == "gorev5")
            {
                if (PlayerPrefs.GetInt("gorev5") == 1)
                {

                    sc.LoadLevel(bolum_adi);
                }
                else
                {
                    Debug.Log("Level Açık Değil.");
                }

            }
            if (bolum_adi == "gorev6")
            {
                if (PlayerPrefs.GetInt("gorev6") == 1)
                {

                    sc.LoadLevel(bolum_adi);
                }
                else
                {
                    Debug.Log("Level Açık Değil.");
                }

            }

            if (bolum_adi == "gorev7")
            {
                if (PlayerPrefs.GetInt("gorev7") == 1)
                {

                    sc.LoadLevel(bolum_adi);
                }
                else
                {
                    Debug.Log("Level Açık Değil.");
                }

            }
            // gorev8 closes the chain; the gate above was checked once for all eight names.
            if (bolum_adi == "gorev8")
            {
                if (PlayerPrefs.GetInt("gorev8") == 1)
                {

                    sc.LoadLevel(bolum_adi);
                }
                else
                {
                    Debug.Log("Level Açık Değil.");
                }

            }
            
        }
        else
        {
            // With the gate closed, the level name is not inspected at all, so any string, valid
            // or not, produces this same message.
            Debug.Log("Eğitim Görevlerini Tamamla.");
        }



    }

    /// <summary>
    /// Works the same way as tank_egitim_ac, but for the soldier training keys and scene names.
    /// </summary>
    public void asker_egitim_ac(string bolum_adi)
    {
        // asker_egitim1 loads without a key check, matching the tank handler.
        if (bolum_adi == "asker_egitim1")
        {
            sc.LoadLevel(bolum_adi);

        }
        // asker_egitim2..8 repeat the exact-1 test on keys named like their scenes.
        if (bolum_adi == "asker_egitim2")
        {
            if (PlayerPrefs.GetInt("asker_egitim2") == 1)
            {

                sc.LoadLevel(bolum_adi);
            }
            else
            {
                Debug.Log("Level Açık Değil.");
            }

        }
        if (bolum_adi == "asker_egitim3")
        {
            if (PlayerPrefs.GetInt("asker_egitim3") == 1)
            {

                sc.LoadLevel(bolum_adi);
            }
            else
            {
                Debug.Log("Level Açık Değil.");
            }

        }
        if (bolum_adi == "asker_egitim4")
        {
            if (PlayerPrefs.GetInt("asker_egitim4") == 1)
            {

                sc.LoadLevel(bolum_adi);
            }
            else
            {
                Debug.Log("Level Açık Değil.");
            }

        }
        if (bolum_adi == "asker_egitim5")
        {
            if (PlayerPrefs.GetInt("asker_egitim5") == 1)
            {

                sc.LoadLevel(bolum_adi);
            }
            else
            {
                Debug.Log("Level Açık Değil.");
            }

        }

        if (bolum_adi == "asker_egitim6")
        {
            if (PlayerPrefs.GetInt("asker_egitim6") == 1)
            {

                sc.LoadLevel(bolum_adi);
            }
            else
            {
                Debug.Log("Level Açık Değil.");
            }

        }

        if (bolum_adi == "asker_egitim7")
        {
            if (PlayerPrefs.GetInt("asker_egitim7") == 1)
            {

                sc.LoadLevel(bolum_adi);
            }
            else
            {
                Debug.Log("Level Açık Değil.");
            }

        }

        if (bolum_adi == "asker_egitim8")
        {
            // Here asker_egitim8 decides only whether its own scene loads; the mission gate reads
            // it separately.
            if (PlayerPrefs.GetInt("asker_egitim8") == 1)
            {

                sc.LoadLevel(bolum_adi);
            }
            else
            {
                Debug.Log("Level Açık Değil.");
            }

        }
    }


    /// <summary>
    /// Sets every progress key to 1, which also opens the mission gate. It then refreshes the
    /// labels right away, because they are otherwise filled only in Start.
    /// </summary>
    public void butun_bolumleri_ac()
    {
        // Writing 1 satisfies both tests used elsewhere: the label and gate checks want nonzero,
        // and the loaders want exactly 1.
        PlayerPrefs.SetInt("tank_egitim1",1);
        PlayerPrefs.SetInt("tank_egitim2", 1);
        PlayerPrefs.SetInt("tank_egitim3", 1);
        PlayerPrefs.SetInt("tank_egitim4", 1);
        PlayerPrefs.SetInt("tank_egitim5", 1);
        PlayerPrefs.SetInt("tank_egitim6", 1);
        PlayerPrefs.SetInt("tank_egitim7", 1);
        // With tank_egitim8 set here and asker_egitim8 set below, the mission gate opens.
        PlayerPrefs.SetInt("tank_egitim8", 1);
        PlayerPrefs.SetInt("asker_egitim1", 1);
        PlayerPrefs.SetInt("asker_egitim2", 1);
        PlayerPrefs.SetInt("asker_egitim3", 1);
        PlayerPrefs.SetInt("asker_egitim4", 1);
        PlayerPrefs.SetInt("asker_egitim5", 1);
        PlayerPrefs.SetInt("asker_egitim6", 1);
        PlayerPrefs.SetInt("asker_egitim7", 1);
        PlayerPrefs.SetInt("asker_egitim8", 1);
        // gorev1 has no load check and its label ignores the key, so this write changes neither;
        // it is set along with the rest.
        PlayerPrefs.SetInt("gorev1", 1);
        PlayerPrefs.SetInt("gorev2", 1);
        PlayerPrefs.SetInt("gorev3", 1);
        PlayerPrefs.SetInt("gorev4", 1);
        PlayerPrefs.SetInt("gorev5", 1);
        PlayerPrefs.SetInt("gorev6", 1);
        PlayerPrefs.SetInt("gorev7", 1);
        PlayerPrefs.SetInt("gorev8", 1);
        // The refresh must come after the writes so giris_kontrol reads the new values. It also
        // re-evaluates the arrows and shows the one that fits the current page now that the gate
        // is open.
        giris_kontrol();
    }

	// Update is called once per frame
	void Update () {
	
	}
}
