/*
 * Shows one panel at a time by sliding the `move` container to a fixed local position chosen from
 * the string key wallNo, which each navigation handler sets before it calls Display. Button
 * handlers pick the key, many of them only when flags allow: ItemManager flags reached through
 * conect2, or this class's own tNopen, hare_In and kakure_In flags. PushButtonBack maps each key
 * to a parent key, and PushButtonLeft/Right rotate through two rings of four wall keys. Passcode
 * handlers read ButtonPassManager.buttonNo through conect3, set a tNopen flag and show the opened
 * panel after a short delay. Update polls that shared state every frame to place overlays, switch
 * objects and music, and write progress flags to PlayerPrefs, which Start reads back. Fades, the
 * door frames, the TukimiSyozi frames and the ending are chains of small methods linked by Invoke,
 * and the peak of each fade (FADE_13, FADE2_13) is where the key or hare_In changes.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections.Generic;
using UnityEngine.UI;

public class MoveManager : MonoBehaviour
{



    /// <summary>
    /// Each tNopen field is a 0/1 flag that the matching AButton_Pass_OpenN handler sets to 1 once
    /// its code is accepted; the navigation handlers that read it then pick the ...OPEN variant of
    /// the panel instead of the locked one. All 25 are loaded in Start, saved every frame in Update
    /// under KEY_T1OPEN to KEY_T25OPEN and zeroed by All. t17open through t25open are touched only
    /// in those three places.
    /// </summary>
    public int t1open = 0;
    public int t2open = 0;
    public int t3open = 0;
    public int t4open = 0;
    public int t5open = 0;
    public int t6open = 0;
    public int t7open = 0;
    public int t8open = 0;
    public int t9open = 0;
    public int t10open = 0;
    public int t11open = 0;
    public int t12open = 0;
    public int t13open = 0;
    public int t14open = 0;
    public int t15open = 0;
    public int t16open = 0;
    public int t17open = 0;
    public int t18open = 0;
    public int t19open = 0;
    public int t20open = 0;
    public int t21open = 0;
    public int t22open = 0;
    public int t23open = 0;
    public int t24open = 0;
    public int t25open = 0;



    /// <summary>
    /// Set to 1 by AAAPushButtonSkakureopen and persisted as KEY_KAKURE. Once it is set,
    /// AAAPushButtonSkakure goes straight to SKAKUREOPEN without the item check.
    /// </summary>
    public int kakure_In = 0;
    /// <summary>
    /// Starts at 0, is set to 1 at the peak of the second fade (FADE2_13) and is persisted as
    /// KEY_HARE. While it is 0, views such as HEKOMI, DESK, DESK2 and TIGAI2 can be entered and
    /// NIWA cannot; at 1 the reverse holds, BGM3 replaces BGM, and Update hides PAme1_Go and shows
    /// the Tuki objects.
    /// </summary>
    public int hare_In = 0;
    /// <summary>
    /// Loaded from and saved to KEY_TUTI and cleared by All, in the same way as the other persisted
    /// flags.
    /// </summary>
    public int tuti_In = 0;
    /// <summary>
    /// Throttle for the failing branch of AAATukimisyozi. It is 1 while the clip is cooling down
    /// and is cleared 3.5 seconds later by KOTO_0, so repeated presses play the clip at most once
    /// per 3.5 seconds.
    /// </summary>
    public int koto_In = 0;
    /// <summary>
    /// At 0 the normal music objects play; at 1 only BGM2 is active. AABgmOnOff toggles it and
    /// Update applies it each frame. It is not persisted, so every scene load starts at 0.
    /// </summary>
    public int BGM_In = 0;
    /// <summary>
    /// Set to 1 while a fade or the Tuti step runs. Update shows No_Back whenever this or
    /// NoBack2_In is 1, and FADE_26, FADE2_26 and TUTI clear it.
    /// </summary>
    public int NoBack_In = 0;
    /// <summary>
    /// Set only by AAATukimisyozi and cleared only by FADE2_26. It keeps No_Back showing across the
    /// gap between the end of the first fade and the start of the second.
    /// </summary>
    public int NoBack2_In = 0;
    /// <summary>
    /// One-shot flag set by AAABack2. PushButtonBack reads it for IRORI, HASIRA, DESK2 and the
    /// ZABUTON views to choose an alternative parent, and clears it only in those branches;
    /// pressing Back from any other view leaves it at 1.
    /// </summary>
    public int Back2_In = 0;



    /// <summary>
    /// Fetched from this GameObject in Start. Every PlayOneShot in the class goes through it, so a
    /// handler that ran before Start would find it null.
    /// </summary>
    private AudioSource audioSource;





    /// <summary>
    /// Stays 0 until the unlock in AApushButton_Door succeeds, then becomes 1; the next press of
    /// the same button starts the ending sequence. It is not persisted.
    /// </summary>
    public int door = 0;

    /// <summary>
    /// Key of the panel currently shown. Display maps it to a position, PushButtonBack maps it to a
    /// parent key, Update compares it against view names every frame, and FADE_13 rewrites it at
    /// the fade peak. It is private and unsaved, so every scene load begins at WALL_FRONT from
    /// Start.
    /// </summary>
    string wallNo;



    /// <summary>
    /// Container whose localPosition Display sets; every panel position in Display is a value for
    /// this object.
    /// </summary>
    public GameObject move;
    /// <summary>
    /// Update places it at x 0 on the eight wall views and at x -500 on every other view.
    /// </summary>
    public GameObject LeftRightBack;

    /// <summary>
    /// All three are reassigned in Start by GameObject.Find on fixed names, so values set in the
    /// Inspector are replaced. If a named object is missing, the field becomes null and later
    /// GetComponent calls on it throw. conect2 supplies the ItemManager flags and conect3 the
    /// ButtonPassManager values.
    /// </summary>
    public GameObject conect;
    public GameObject conect2;
    public GameObject conect3;


    /// <summary>
    /// Frames for AButton_Move; MOVE_1 to MOVE_5 set indices 1 to 5.
    /// </summary>
    public Sprite[] DoorMove_Sp = new Sprite[6];
    /// <summary>
    /// Fourteen fade frames. FADE_0 to FADE_13 step up through indices 0 to 13 and FADE_14 to
    /// FADE_26 step back down from 12 to 0, so a shorter array makes the chain throw partway.
    /// </summary>
    public Sprite[] Fade_Sp = new Sprite[14];
    /// <summary>
    /// Same frame layout as Fade_Sp, used by the slower second fade that AAAFADE2_0 runs.
    /// </summary>
    public Sprite[] Fade2_Sp = new Sprite[14];
    /// <summary>
    /// Pages cycled by AAPush_Book1_1 and AAPush_Book1_2, which find the current page by comparing
    /// the Image's sprite against these entries.
    /// </summary>
    public Sprite[] Book1_Sp = new Sprite[10];
    /// <summary>
    /// Index 0 is the starting image and index 7 is the last frame of TUKI_1 to TUKI_8; Start picks
    /// 7 directly when hare_In is already 1.
    /// </summary>
    public Sprite[] TukimiSyozi_Sp = new Sprite[8];


    /// <summary>
    /// Ending objects. AApushButton_Door activates Clear_fadeout, then CLEAR_Display,
    /// congratulation and OPENURL bring in Title_Clear, Clear_fadein, Congratulation and
    /// OPENURL_Gamen at fixed delays.
    /// </summary>
    public GameObject Clear_fadeout;
    public GameObject Clear_fadein;
    /// <summary>
    /// With hare_In at 0 or 1, Update keeps exactly one of BGM, BGM2 and BGM3 active, chosen by
    /// BGM_In and hare_In.
    /// </summary>
    public GameObject BGM;
    public GameObject BGM2;
    public GameObject BGM3;
    public GameObject Title_Clear;
    public GameObject OPENURL_Gamen;
    public GameObject Congratulation;
    public GameObject DoorMove_Go;
    /// <summary>
    /// Active while NoBack_In or NoBack2_In is 1; Update refreshes it every frame.
    /// </summary>
    public GameObject No_Back;
    public GameObject Fade_Go;
    public GameObject Fade2_Go;
    public GameObject Book1_Go;
    /// <summary>
    /// Active only while t16open is 1.
    /// </summary>
    public GameObject hokora_Go;
    /// <summary>
    /// Update swaps TukimiSyozi_Go and TukimiSyozi0_Go: the first is active when ItemManager's
    /// dango_In and susuki_In are both 1, otherwise the second.
    /// </summary>
    public GameObject TukimiSyozi0_Go;
    public GameObject TukimiSyozi_Go;

    /// <summary>
    /// Update shows each P-prefixed object by moving it to x 0 and hides it by moving it to x 2000,
    /// with y fixed at 312, according to wallNo and ItemManager flags. PAme1_Go and PTuki1_Go to
    /// PTuki3_Go are also toggled active by hare_In, so they appear only when both checks allow.
    /// </summary>
    public GameObject PIrori_Go;
    public GameObject PIroriHiki1_Go;
    public GameObject PIroriHiki2_Go;
    public GameObject PAme1_Go;
    public GameObject PHosi_Go;
    public GameObject PTuki1_Go;
    public GameObject PTuki2_Go;
    public GameObject PTuki3_Go;
    public GameObject PTuki4_Go;
    /// <summary>
    /// Rouka_Go, Mari_Go, Kaidan_Go and Wall_left_Go are active only while wallNo is ROUKA, 3X3,
    /// KAIDANHIKI or WALL_LEFT respectively.
    /// </summary>
    public GameObject Rouka_Go;
    public GameObject Mari_Go;
    public GameObject Kaidan_Go;
    public GameObject Wall_left_Go;
    /// <summary>
    /// AAAAButton_Tuti and TUTI activate these in turn, 0.8 seconds apart; nothing in this class
    /// deactivates them.
    /// </summary>
    public GameObject Horu1_Go;
    public GameObject Horu2_Go;
    /// <summary>
    /// Active only while hare_In is 1.
    /// </summary>
    public GameObject Tuki1_Go;
    public GameObject Tuki2_Go;
    public GameObject Tuki3_Go;
    public GameObject TukimiHiki_Go;


    /// <summary>
    /// Every clip is played through audioSource.PlayOneShot, so several can overlap, as they do in
    /// TUKI_1.
    /// </summary>
    public AudioClip unlock;
    public AudioClip open;
    public AudioClip get;
    public AudioClip push1;
    public AudioClip push2;
    public AudioClip lastunlock;
    public AudioClip tetugousi_Oto;
    public AudioClip clearsong;
    public AudioClip book_Oto;
    public AudioClip Gi_Oto;
    public AudioClip Kusa_Oto;
    public AudioClip Husuma_Oto;
    public AudioClip Kisimi_Oto;
    public AudioClip isi_Oto;
    public AudioClip tuti_Oto;
    public AudioClip asa_Oto;
    public AudioClip koto_Oto;
    public AudioClip zabuton_Oto;




    /// <summary>
    /// Unconditional moves like this one set the key and redraw. The conditional handlers below
    /// differ only in when they change the key.
    /// </summary>
    public void APushButtonGenkan()
    {
        wallNo = "GENKAN";
        Display();
    }


    /// <summary>
    /// Enters GETA only while ItemManager.key2_In is 0. When the check fails, wallNo keeps its old
    /// value and Display reapplies the current position, so the view does not move.
    /// </summary>
    public void APushButtonGeta()//フラグ
    {
        if (conect2.GetComponent<ItemManager>().key2_In == 0)
        {
            wallNo = "GETA";
        }
        Display();
    }


    /// <summary>
    /// HEKOMI can be reached only before hare_In becomes 1. The same guard is on DESK, ZABUTON5,
    /// DESK2, TIGAI2, MARUTANA, HANAPASS, IROIRO, KOTONE and KAIDANDARUMA.
    /// </summary>
    public void APushButtonHekomi()//ヘコみフラグ
    {
        if (hare_In == 0)
        {
            wallNo = "HEKOMI";
        }
        Display();
    }


    public void APushButtonTigai()
    {
        wallNo = "TIGAI";
        Display();
    }


    /// <summary>
    /// Shows the unlocked variant once t1open is 1. Unlike APushButtonGeta, a failed key2_In check
    /// skips Display entirely, which gives the same visible result.
    /// </summary>
    public void APushButtonGetapass()
    {
        if (conect2.GetComponent<ItemManager>().key2_In == 0)
        {
            if (t1open == 1)
            {
                wallNo = "GETAPASSOPEN";
            }
            else
            {
                wallNo = "GETAPASS";
            }
            Display();
        }
    }


    public void APushButtonGetapassup()
    {
        wallNo = "GETAPASSUP";
        Display();
    }


    public void APushButton3x3()
    {
        wallNo = "3X3";
        Display();
    }


    /// <summary>
    /// Once t2open is set, every entry to the opened view plays Husuma_Oto; the locked view is
    /// silent.
    /// </summary>
    public void APushButtonMaripass()
    {
        if (conect2.GetComponent<ItemManager>().key2_In == 0)
        {
            if (t2open == 1)
            {
                wallNo = "MARIPASSOPEN";
                audioSource.PlayOneShot(Husuma_Oto);
            }
            else
            {
                wallNo = "MARIPASS";
            }
            Display();
        }
    }


    public void APushButtonMaripassup()
    {
        wallNo = "MARIPASSUP";
        Display();
    }


    /// <summary>
    /// t3open, set by AButton_Pass_Open3, selects between the locked and the opened view, while the
    /// zoomed view stays reachable either way.
    /// </summary>
    public void APushButtonKakezikupass()
    {
        if (t3open == 1)
        {
            wallNo = "KAKEZIKUPASSOPEN";
        }
        else
        {
            wallNo = "KAKEZIKUPASS";
        }
        Display();
    }


    public void APushButtonKakezikupassup()
    {
        wallNo = "KAKEZIKUPASSUP";
        Display();
    }


    /// <summary>
    /// IRORI is entered only while ItemManager.haveItem10 is 0.
    /// </summary>
    public void APushButtonIrori()
    {
        if (conect2.GetComponent<ItemManager>().haveItem10 == 0)
        {
            wallNo = "IRORI";
        }
        Display();
    }


    /// <summary>
    /// When key2_In is not 0 there is no redraw at all, so the view stays put.
    /// </summary>
    public void APushButtonKakeziku()
    {

        if (conect2.GetComponent<ItemManager>().key2_In == 0)
        {
            wallNo = "KAKEZIKU";
            Display();
        }
    }


    public void APushButtonKakezikuup()
    {
        wallNo = "KAKEZIKUUP";
        Display();
    }


    public void APushButtonManju()
    {
        wallNo = "MANJU";
        Display();
    }


    public void APushButtonManju1()
    {
        wallNo = "MANJU1";
        Display();
    }
    public void APushButtonManju2()
    {
        wallNo = "MANJU2";
        Display();
    }
    public void APushButtonManju3()
    {
        wallNo = "MANJU3";
        Display();
    }
    public void APushButtonManju4()
    {
        wallNo = "MANJU4";
        Display();
    }
    public void APushButtonDesk()//ヘコみフラグ
    {
        if (hare_In == 0)
        {
            wallNo = "DESK";
        }
        Display();
    }


    public void APushButtonManpass()
    {
        if (conect2.GetComponent<ItemManager>().key2_In == 0)
        {
            wallNo = "MANPASS";
        }
        Display();
    }


    /// <summary>
    /// Here the flag is checked on the zoomed entry instead of on MANPASS: with t4open at 1,
    /// entering the zoom shows MANPASSOPEN.
    /// </summary>
    public void APushButtonManpassup()
    {
        if (t4open == 1)
        {
            wallNo = "MANPASSOPEN";

        }
        else
        {
            wallNo = "MANPASSUP";
        }
        Display();
    }


    public void APushButtonSusi()
    {
        wallNo = "SUSI";
        Display();
    }


    public void APushButtonHondana()
    {
        if (conect2.GetComponent<ItemManager>().key2_In == 0)
        {
            wallNo = "HONDANA";
        }
        Display();
    }


    /// <summary>
    /// Requires ItemManager.key_In to be 1. The open clip plays each time the opened view is
    /// entered this way.
    /// </summary>
    public void APushButtonHondanaopen()
    {

        if (conect2.GetComponent<ItemManager>().key_In == 1)
        {
            wallNo = "HONDANAOPEN";
            audioSource.PlayOneShot(open);

        }
        Display();
    }


    public void APushButtonTourou()
    {
        wallNo = "TOUROU";
        Display();
    }


    public void APushButtonTouroupass()
    {
        if (t5open == 1)
        {
            wallNo = "TOUROUPASSOPEN";
        }
        else
        {
            wallNo = "TOUROUPASS";
        }
        Display();
    }


    public void APushButtonTouroupassup()
    {
        wallNo = "TOUROUPASSUP";
        Display();
    }


    public void AAPushButtonSusipass()
    {
        if (t6open == 1)
        {
            wallNo = "SUSIPASSOPEN";
        }
        else
        {
            wallNo = "SUSIPASS";
        }
        Display();
    }


    public void AAPushButtonSusipassup()
    {
        wallNo = "SUSIPASSUP";
        Display();
    }


    public void AAPushButtonDangopass()
    {
        if (t7open == 1)
        {
            wallNo = "DANGOPASSOPEN";
        }
        else
        {
            wallNo = "DANGOPASS";
        }
        Display();
    }


    public void AAPushButtonDangopassup()
    {
        wallNo = "DANGOPASSUP";
        Display();
    }


    public void AAPushButtonKaidanhiki()
    {
        wallNo = "KAIDANHIKI";
        Display();
    }


    public void AAPushButtonKaidandoor()
    {
        wallNo = "KAIDANDOOR";
        Display();
    }


    /// <summary>
    /// The reverse of the key2_In guards elsewhere: this view needs key2_In to be 1.
    /// </summary>
    public void AAPushButtonKaidandooropen()
    {
        if (conect2.GetComponent<ItemManager>().key2_In == 1)
        {
            wallNo = "KAIDANDOOROPEN";
            audioSource.PlayOneShot(Kisimi_Oto);
        }
        Display();
    }


    /// <summary>
    /// Leaves wallNo as it is and starts the quick fade. The view changes at FADE_13, about 0.26
    /// seconds later, which sends KAIDANDOOROPEN to NWALL_FRONT; the immediate Display only
    /// reapplies the current position.
    /// </summary>
    public void AAPushButtonWall_front()
    {
        AAAFADE_0();
        audioSource.PlayOneShot(Kisimi_Oto);
        Display();
    }


    /// <summary>
    /// Same fade path. Pressed from NWALL_LEFT, FADE_13 turns the key into KAIDANDOOROPEN; from a
    /// view that FADE_13 does not list, the fade plays and the key stays unchanged.
    /// </summary>
    public void AAPushButtonKaidan_Modori()
    {
        AAAFADE_0();
        audioSource.PlayOneShot(Kisimi_Oto);
        Display();
    }


    public void AAPushButtonZabuton5()//ヘコみフラグ
    {
        if (hare_In == 0)
        {
            wallNo = "ZABUTON5";
        }
        Display();
    }


    /// <summary>
    /// ZABUTON4 down to ZABUTON0 have no guard and each plays zabuton_Oto; only ZABUTON5 checks
    /// hare_In.
    /// </summary>
    public void AAPushButtonZabuton4()
    {
        wallNo = "ZABUTON4";
        audioSource.PlayOneShot(zabuton_Oto);
        Display();
    }
    public void AAPushButtonZabuton3()
    {
        wallNo = "ZABUTON3";
        audioSource.PlayOneShot(zabuton_Oto);
        Display();
    }
    public void AAPushButtonZabuton2()
    {
        wallNo = "ZABUTON2";
        audioSource.PlayOneShot(zabuton_Oto);
        Display();
    }
    public void AAPushButtonZabuton1()
    {
        wallNo = "ZABUTON1";
        audioSource.PlayOneShot(zabuton_Oto);
        Display();
    }
    public void AAPushButtonZabuton0()
    {
        wallNo = "ZABUTON0";
        audioSource.PlayOneShot(zabuton_Oto);
        Display();
    }


    public void AAPushButtonDrumapass()
    {
        if (t8open == 1)
        {
            wallNo = "DARUMAPASSOPEN";
        }
        else
        {
            wallNo = "DARUMAPASS";
        }
        Display();
    }


    public void AAPushButtonDrumapassup()
    {
        wallNo = "DARUMAPASSUP";
        Display();
    }


    public void AAPushButtonDesk2()//ヘコみフラグ
    {
        if (hare_In == 0)
        {
            wallNo = "DESK2";
        }
        Display();
    }


    public void AAAPushButtonTigai2()//ヘコみフラグ
    {
        if (hare_In == 0)
        {
            wallNo = "TIGAI2";
        }
        Display();
    }


    public void AAAPushButtonPanel()
    {
        wallNo = "PANEL";
        Display();
    }


    /// <summary>
    /// PANELOPEN needs both ItemManager.panel1_In and panel2_In at 1.
    /// </summary>
    public void AAAPushButtonPanelopen()
    {
        if (conect2.GetComponent<ItemManager>().panel1_In == 1 && conect2.GetComponent<ItemManager>().panel2_In == 1)
        {
            wallNo = "PANELOPEN";
        }
        Display();
    }


    public void AAAPushButtonZabutonpass()
    {
        if (t9open == 1)
        {
            wallNo = "ZABUTONPASSOPEN";
        }
        else
        {
            wallNo = "ZABUTONPASS";
        }
        Display();
    }


    public void AAAPushButtonZabutonpassup()
    {
        wallNo = "ZABUTONPASSUP";
        Display();
    }


    public void AAAPushButtonMarutana()//ヘコみフラグ
    {
        if (hare_In == 0)
        {
            wallNo = "MARUTANA";
        }
        Display();
    }


    /// <summary>
    /// With both totte_In and totte2_In set, the zoom opens straight into MARUTANAOPEN with the
    /// open clip; otherwise it shows MARUTANAUP.
    /// </summary>
    public void AAAPushButtonMarutanaup()
    {

        if (conect2.GetComponent<ItemManager>().totte_In == 1 && conect2.GetComponent<ItemManager>().totte2_In == 1)
        {
            wallNo = "MARUTANAOPEN";
            audioSource.PlayOneShot(open);
        }
        else
        {
            wallNo = "MARUTANAUP";
        }
        Display();
    }


    public void AAAPushButtonMarutanaoku()
    {
        wallNo = "MARUTANAOKU";
        Display();
    }


    public void AAAPushButtonSensu1()
    {
        wallNo = "SENSU1";
        Display();
    }
    public void AAAPushButtonSensu2()
    {
        wallNo = "SENSU2";
        Display();
    }
    public void AAAPushButtonSensu3()
    {
        wallNo = "SENSU3";
        Display();
    }


    public void AAAPushButtonHanapass()//ヘコみフラグ
    {
        if (hare_In == 0)
        {
            wallNo = "HANAPASS";
        }
        Display();
    }


    public void AAAPushButtonHanapassup()
    {
        if (t10open == 1)
        {
            wallNo = "HANAPASSOPEN";
        }
        else
        {
            wallNo = "HANAPASSUP";
        }
        Display();
    }


    public void AAAPushButtonkaruta1()
    {
        wallNo = "KARUTA1";
        Display();
    }
    public void AAAPushButtonkaruta2()
    {
        wallNo = "KARUTA2";
        Display();
    }
    public void AAAPushButtonkaruta3()
    {
        wallNo = "KARUTA3";
        Display();
    }


    public void AAAPushButtonKarutapass()
    {
        if (t11open == 1)
        {
            wallNo = "KARUTAPASSOPEN";
        }
        else
        {
            wallNo = "KARUTAPASS";
        }
        Display();
    }


    public void AAAPushButtonKarutapassup()
    {
        wallNo = "KARUTAPASSUP";
        Display();
    }


    public void AAAPushButtonMaru()
    {
        wallNo = "MARU";
        Display();
    }


    public void AAAPushButtonIroiro()//ヘコみフラグ
    {
        if (hare_In == 0)
        {
            wallNo = "IROIRO";
        }
        Display();
    }


    public void AAAPushButtonKotone()//ヘコみフラグ
    {
        if (hare_In == 0)
        {
            wallNo = "KOTONE";
        }
        Display();
    }


    public void AAAPushButtonRouka()
    {
        wallNo = "ROUKA";
        Display();
    }


    /// <summary>
    /// Opposite guard to the hare_In == 0 views: NIWA opens only after FADE2_13 has set hare_In.
    /// </summary>
    public void AAAPushButtonNiwa()
    {
        if (hare_In == 1)
        {
            wallNo = "NIWA";
        }
        Display();
    }


    public void AAAPushButtonTourou()
    {
        wallNo = "STOUROU";
        Display();
    }
    public void AAAPushButtonTourou1()
    {
        wallNo = "STOUROU1";
        Display();
    }
    public void AAAPushButtonTourou2()
    {
        wallNo = "STOUROU2";
        Display();
    }
    public void AAAPushButtonTourou3()
    {
        wallNo = "STOUROU3";
        Display();
    }


    public void AAAPushButtonStouroupass()
    {
        if (t12open == 1)
        {
            wallNo = "STOUROUPASSOPEN";
        }
        else
        {
            wallNo = "STOUROUPASS";
        }
        Display();
    }


    public void AAAPushButtonStouroupassup()
    {
        wallNo = "STOUROUPASSUP";
        Display();
    }


    public void AAAPushButtonTurutana()
    {
        wallNo = "TURUTANA";
        Display();
    }


    public void AAAPushButtonMomizi()
    {
        wallNo = "MOMIZI";
        Display();
    }


    public void AAAPushButtonKasa()
    {
        wallNo = "KASA";
        Display();
    }


    public void AAAPushButtonKasapass()
    {

        if (t13open == 1)
        {
            wallNo = "KASAPASSOPEN";
        }
        else
        {
            wallNo = "KASAPASS";
        }
        Display();
    }


    public void AAAPushButtonKasapassup()
    {
        wallNo = "KASAPASSUP";
        Display();
    }


    public void AAAPushButtonTurupassup()
    {
        wallNo = "TURUPASSUP";
        Display();
    }


    public void AAAPushButtonIke()
    {
        wallNo = "IKE";
        Display();
    }


    public void AAAPushButtonIkeup()
    {
        wallNo = "IKEUP";
        Display();
    }


    public void AAAPushButtonMomizi1()
    {
        wallNo = "MOMIZI1";
        Display();
    }
    public void AAAPushButtonMomizi2()
    {
        wallNo = "MOMIZI2";
        Display();
    }
    public void AAAPushButtonMomizi3()
    {
        wallNo = "MOMIZI3";
        Display();
    }


    /// <summary>
    /// Once kakure_In is 1, the opened view shows directly and isi_Oto plays on each visit.
    /// </summary>
    public void AAAPushButtonSkakure()
    {
        if (kakure_In == 1)
        {
            wallNo = "SKAKUREOPEN";
            audioSource.PlayOneShot(isi_Oto);
        }
        else
        {
            wallNo = "SKAKURE";
        }
        Display();
    }


    public void AAAPushButtonSkakureopen()
    {

        // Needs item 16 held and slot 6 selected (item_Flame_Set equal to 6). On success it sets
        // kakure_In, so later visits take the shortcut in AAAPushButtonSkakure().
        if (conect2.GetComponent<ItemManager>().item_Flame_Set == 6 && conect2.GetComponent<ItemManager>().haveItem16 == 1)
        {
            wallNo = "SKAKUREOPEN";
            kakure_In = 1;
            audioSource.PlayOneShot(isi_Oto);
        }
        Display();
    }


    public void AAAPushButtonMomizipass()
    {
        if (t15open == 1)
        {
            wallNo = "MOMIZIPASSOPEN";
        }
        else
        {
            wallNo = "MOMIZIPASS";
        }
        Display();
    }


    public void AAAPushButtonMomizipassup()
    {
        wallNo = "MOMIZIPASSUP";
        Display();
    }


    public void AAAPushButtonSisiodosi()
    {
        wallNo = "SISIODOSI";
        Display();
    }


    /// <summary>
    /// With ItemManager.hasigo2_In at 1 the key is not set here. The fade runs and FADE_13 acts on
    /// whatever wallNo holds then; for example, HOKORAHIKI becomes TURUPASS or TURUPASSOPEN
    /// depending on t14open. Otherwise the handler shows HASIGO.
    /// </summary>
    public void AAAPushButtonHasigo()
    {

        if (conect2.GetComponent<ItemManager>().hasigo2_In == 1)
        {
            AAAFADE_0();
            audioSource.PlayOneShot(Kisimi_Oto);
        }
        else
        {
            wallNo = "HASIGO";
        }
        Display();
    }


    public void AAAPushButtonHokora()
    {
        wallNo = "HOKORA";
        Display();
    }


    /// <summary>
    /// Shows HOKORAUPOPEN once t16open is 1, which AAAButton_Pass_Open16 sets.
    /// </summary>
    public void AAAPushButtonHokoraup()
    {
        if (t16open == 1)
        {
            wallNo = "HOKORAUPOPEN";
        }
        else
        {
            wallNo = "HOKORAUP";
        }
        Display();
    }


    public void AAAPushButtonHasira()
    {
        wallNo = "HASIRA";
        Display();
    }


    public void AAAPushButtonKaidandaruma()
    {
        if (hare_In == 0)
        {
            wallNo = "KAIDANDARUMA";
        }
        Display();
    }


    public void AAAAPushButtonTigai2Hiki()
    {
        wallNo = "TIGAI2HIKI";
        Display();
    }


    public void AAAAPushButtonPhoto()
    {
        wallNo = "PHOTO";
        Display();
    }


    public void AAAAPushButtonHokorahiki()
    {
        wallNo = "HOKORAHIKI";
        Display();
    }


    public void AAAAPushButtonKasaup()
    {
        wallNo = "KASAUP";
        Display();
    }


    /// <summary>
    /// Needs ItemManager.haveItem23 at 1 and item_Flame_Set at 3. While SORA is current, Update
    /// then shows PHosi_Go and PTuki4_Go.
    /// </summary>
    public void AAAAPushButtonSora()
    {

        if (conect2.GetComponent<ItemManager>().haveItem23 == 1 && conect2.GetComponent<ItemManager>().item_Flame_Set == 3)
        {
            wallNo = "SORA";

        }
        Display();
    }


    public void AAAAPushButton3x3up()
    {
        wallNo = "3X3UP";
        Display();
    }


    /// <summary>
    /// Requires ItemManager.kami_In to be 1; the next step, 3X3UPYOPEN, has no guard.
    /// </summary>
    public void AAAAPushButton3x3upy()
    {

        if (conect2.GetComponent<ItemManager>().kami_In == 1)
        {
            wallNo = "3X3UPY";

        }
        Display();
    }


    public void AAAAPushButton3x3upyopen()
    {
        wallNo = "3X3UPYOPEN";
        Display();
    }


    public void AAAAPushButtonPhoto2()
    {
        wallNo = "PHOTO2";
        Display();
    }


    public void AAAAPushButtonIkehiki()
    {
        wallNo = "IKEHIKI";
        Display();
    }

    /// <summary>
    /// Maps wallNo to a fixed localPosition of move. Panels sit in rows: x steps by -700 per slot
    /// (slot n at -700·n) and y picks the row, 0 for the first row and 716, 1316, 1916, 2516, 3116,
    /// 3716 or 4316 for the others. For example, MANJU2 is slot 5 of the y 716 row, at (-3500,
    /// 716). A key with no case, including null, leaves move where it is. Adding a view needs a
    /// case here and a parent in PushButtonBack.
    /// </summary>
    void Display()
    {


        switch (wallNo)
        {

            // Row at y 0, the same y as WALL_FRONT, which sits at x 0.
            case "GENKAN":
                move.transform.localPosition = new Vector3(-700f, 0f, 0f);
                break;
            case "GETA":
                move.transform.localPosition = new Vector3(-1400f, 0f, 0f);
                break;
            case "HEKOMI":
                move.transform.localPosition = new Vector3(-2100f, 0f, 0f);
                break;
            case "TIGAI":
                move.transform.localPosition = new Vector3(-2800f, 0f, 0f);
                break;
            case "GETAPASS":
                move.transform.localPosition = new Vector3(-3500f, 0f, 0f);
                break;
            case "GETAPASSUP":
                move.transform.localPosition = new Vector3(-4200f, 0f, 0f);
                break;
            case "GETAPASSOPEN":
                move.transform.localPosition = new Vector3(-4900f, 0f, 0f);
                break;
            case "3X3":
                move.transform.localPosition = new Vector3(-5600f, 0f, 0f);
                break;
            case "MARIPASS":
                move.transform.localPosition = new Vector3(-6300f, 0f, 0f);
                break;
            case "MARIPASSUP":
                move.transform.localPosition = new Vector3(-7000f, 0f, 0f);
                break;
            case "MARIPASSOPEN":
                move.transform.localPosition = new Vector3(-7700f, 0f, 0f);
                break;
            case "KAKEZIKUPASS":
                move.transform.localPosition = new Vector3(-8400f, 0f, 0f);
                break;
            case "KAKEZIKUPASSUP":
                move.transform.localPosition = new Vector3(-9100f, 0f, 0f);
                break;
            case "KAKEZIKUPASSOPEN":
                move.transform.localPosition = new Vector3(-9800f, 0f, 0f);
                break;
            case "IRORI":
                move.transform.localPosition = new Vector3(-10500f, 0f, 0f);
                break;


            // Row at y 2516, the y that NWALL_FRONT uses.
            case "KARUTAPASS":
                move.transform.localPosition = new Vector3(-700f, 2516f, 0f);
                break;
            case "KARUTAPASSUP":
                move.transform.localPosition = new Vector3(-1400f, 2516f, 0f);
                break;
            case "KARUTAPASSOPEN":
                move.transform.localPosition = new Vector3(-2100f, 2516f, 0f);
                break;
            case "MARU":
                move.transform.localPosition = new Vector3(-2800f, 2516f, 0f);
                break;
            case "IROIRO":
                move.transform.localPosition = new Vector3(-3500f, 2516f, 0f);
                break;
            case "KOTONE":
                move.transform.localPosition = new Vector3(-4200f, 2516f, 0f);
                break;
            case "ROUKA":
                move.transform.localPosition = new Vector3(-4900f, 2516f, 0f);
                break;
            case "NIWA":
                move.transform.localPosition = new Vector3(-5600f, 2516f, 0f);
                break;
            case "STOUROU":
                move.transform.localPosition = new Vector3(-6300f, 2516f, 0f);
                break;
            case "STOUROU1":
                move.transform.localPosition = new Vector3(-7000f, 2516f, 0f);
                break;
            case "STOUROU2":
                move.transform.localPosition = new Vector3(-7700f, 2516f, 0f);
                break;
            case "STOUROU3":
                move.transform.localPosition = new Vector3(-8400f, 2516f, 0f);
                break;
            case "STOUROUPASS":
                move.transform.localPosition = new Vector3(-9100f, 2516f, 0f);
                break;
            case "STOUROUPASSUP":
                move.transform.localPosition = new Vector3(-9800f, 2516f, 0f);
                break;
            case "STOUROUPASSOPEN":
                move.transform.localPosition = new Vector3(-10500f, 2516f, 0f);
                break;


            // Row at y 716, shared with WALL_RIGHT; it runs out to slot 20, at x -14000.
            case "KAKEZIKU":
                move.transform.localPosition = new Vector3(-700f, 716f, 0f);
                break;
            case "KAKEZIKUUP":
                move.transform.localPosition = new Vector3(-1400f, 716f, 0f);
                break;
            case "MANJU":
                move.transform.localPosition = new Vector3(-2100f, 716f, 0f);
                break;
            case "MANJU1":
                move.transform.localPosition = new Vector3(-2800f, 716f, 0f);
                break;
            case "MANJU2":
                move.transform.localPosition = new Vector3(-3500f, 716f, 0f);
                break;
            case "MANJU3":
                move.transform.localPosition = new Vector3(-4200f, 716f, 0f);
                break;
            case "MANJU4":
                move.transform.localPosition = new Vector3(-4900f, 716f, 0f);
                break;
            case "DESK":
                move.transform.localPosition = new Vector3(-5600f, 716f, 0f);
                break;
            case "MANPASS":
                move.transform.localPosition = new Vector3(-6300f, 716f, 0f);
                break;
            case "MANPASSUP":
                move.transform.localPosition = new Vector3(-7000f, 716f, 0f);
                break;
            case "MANPASSOPEN":
                move.transform.localPosition = new Vector3(-7700f, 716f, 0f);
                break;
            case "SUSI":
                move.transform.localPosition = new Vector3(-8400f, 716f, 0f);
                break;
            case "HONDANA":
                move.transform.localPosition = new Vector3(-9100f, 716f, 0f);
                break;
            case "HONDANAOPEN":
                move.transform.localPosition = new Vector3(-9800f, 716f, 0f);
                break;
            case "TOUROU":
                move.transform.localPosition = new Vector3(-10500f, 716f, 0f);
                break;
            case "TOUROUPASS":
                move.transform.localPosition = new Vector3(-11200f, 716f, 0f);
                break;
            case "TOUROUPASSUP":
                move.transform.localPosition = new Vector3(-11900f, 716f, 0f);
                break;
            case "TOUROUPASSOPEN":
                move.transform.localPosition = new Vector3(-12600f, 716f, 0f);
                break;
            case "2_20":
                move.transform.localPosition = new Vector3(-13300f, 716f, 0f);
                break;
            case "2_21":
                move.transform.localPosition = new Vector3(-14000f, 716f, 0f);
                break;


            // Row at y 3116, shared with NWALL_RIGHT.
            case "TURUTANA":
                move.transform.localPosition = new Vector3(-700f, 3116f, 0f);
                break;
            case "MOMIZI":
                move.transform.localPosition = new Vector3(-1400f, 3116f, 0f);
                break;
            case "KASA":
                move.transform.localPosition = new Vector3(-2100f, 3116f, 0f);
                break;
            case "KASAPASS":
                move.transform.localPosition = new Vector3(-2800f, 3116f, 0f);
                break;
            case "KASAPASSUP":
                move.transform.localPosition = new Vector3(-3500f, 3116f, 0f);
                break;
            case "KASAPASSOPEN":
                move.transform.localPosition = new Vector3(-4200f, 3116f, 0f);
                break;
            case "TURUPASS":
                move.transform.localPosition = new Vector3(-4900f, 3116f, 0f);
                break;
            case "TURUPASSUP":
                move.transform.localPosition = new Vector3(-5600f, 3116f, 0f);
                break;
            case "TURUPASSOPEN":
                move.transform.localPosition = new Vector3(-6300f, 3116f, 0f);
                break;
            case "IKE":
                move.transform.localPosition = new Vector3(-7000f, 3116f, 0f);
                break;
            case "IKEUP":
                move.transform.localPosition = new Vector3(-7700f, 3116f, 0f);
                break;
            case "MOMIZI1":
                move.transform.localPosition = new Vector3(-8400f, 3116f, 0f);
                break;
            case "MOMIZI2":
                move.transform.localPosition = new Vector3(-9100f, 3116f, 0f);
                break;
            case "MOMIZI3":
                move.transform.localPosition = new Vector3(-9800f, 3116f, 0f);
                break;
            case "22_16":
                move.transform.localPosition = new Vector3(-10500f, 3116f, 0f);
                break;


            // Row at y 1316, shared with WALL_BACK. The rows after the first are spaced 600 apart
            // (716 + 600 = 1316).
            case "SUSIPASS":
                move.transform.localPosition = new Vector3(-700f, 1316f, 0f);
                break;
            case "SUSIPASSUP":
                move.transform.localPosition = new Vector3(-1400f, 1316f, 0f);
                break;
            case "SUSIPASSOPEN":
                move.transform.localPosition = new Vector3(-2100f, 1316f, 0f);
                break;
            case "DANGOPASS":
                move.transform.localPosition = new Vector3(-2800f, 1316f, 0f);
                break;
            case "DANGOPASSUP":
                move.transform.localPosition = new Vector3(-3500f, 1316f, 0f);
                break;
            case "DANGOPASSOPEN":
                move.transform.localPosition = new Vector3(-4200f, 1316f, 0f);
                break;
            case "KAIDANHIKI":
                move.transform.localPosition = new Vector3(-4900f, 1316f, 0f);
                break;
            case "KAIDANDOOR":
                move.transform.localPosition = new Vector3(-5600f, 1316f, 0f);
                break;
            case "KAIDANDOOROPEN":
                move.transform.localPosition = new Vector3(-6300f, 1316f, 0f);
                break;
            case "ZABUTON5":
                move.transform.localPosition = new Vector3(-7000f, 1316f, 0f);
                break;
            case "ZABUTON4":
                move.transform.localPosition = new Vector3(-7700f, 1316f, 0f);
                break;
            case "ZABUTON3":
                move.transform.localPosition = new Vector3(-8400f, 1316f, 0f);
                break;
            case "ZABUTON2":
                move.transform.localPosition = new Vector3(-9100f, 1316f, 0f);
                break;
            case "ZABUTON1":
                move.transform.localPosition = new Vector3(-9800f, 1316f, 0f);
                break;
            case "ZABUTON0":
                move.transform.localPosition = new Vector3(-10500f, 1316f, 0f);
                break;
            case "DARUMAPASS":
                move.transform.localPosition = new Vector3(-11200f, 1316f, 0f);
                break;
            case "DARUMAPASSUP":
                move.transform.localPosition = new Vector3(-11900f, 1316f, 0f);
                break;
            case "DARUMAPASSOPEN":
                move.transform.localPosition = new Vector3(-12600f, 1316f, 0f);
                break;
            case "DESK2":
                move.transform.localPosition = new Vector3(-13300f, 1316f, 0f);
                break;
            case "3_21":
                move.transform.localPosition = new Vector3(-14000f, 1316f, 0f);
                break;


            // Row at y 3716, shared with NWALL_BACK.
            case "SKAKURE":
                move.transform.localPosition = new Vector3(-700f, 3716f, 0f);
                break;
            case "SKAKUREOPEN":
                move.transform.localPosition = new Vector3(-1400f, 3716f, 0f);
                break;
            case "MOMIZIPASS":
                move.transform.localPosition = new Vector3(-2100f, 3716f, 0f);
                break;
            case "MOMIZIPASSUP":
                move.transform.localPosition = new Vector3(-2800f, 3716f, 0f);
                break;
            case "MOMIZIPASSOPEN":
                move.transform.localPosition = new Vector3(-3500f, 3716f, 0f);
                break;
            case "SISIODOSI":
                move.transform.localPosition = new Vector3(-4200f, 3716f, 0f);
                break;
            case "HASIGO":
                move.transform.localPosition = new Vector3(-4900f, 3716f, 0f);
                break;
            case "HOKORA":
                move.transform.localPosition = new Vector3(-5600f, 3716f, 0f);
                break;
            case "HOKORAUP":
                move.transform.localPosition = new Vector3(-6300f, 3716f, 0f);
                break;
            case "HOKORAUPOPEN":
                move.transform.localPosition = new Vector3(-7000f, 3716f, 0f);
                break;
            case "HASIRA":
                move.transform.localPosition = new Vector3(-7700f, 3716f, 0f);
                break;
            case "KAIDANDARUMA":
                move.transform.localPosition = new Vector3(-8400f, 3716f, 0f);
                break;
            case "TIGAI2HIKI":
                move.transform.localPosition = new Vector3(-9100f, 3716f, 0f);
                break;
            case "PHOTO":
                move.transform.localPosition = new Vector3(-9800f, 3716f, 0f);
                break;
            case "23_16":
                move.transform.localPosition = new Vector3(-10500f, 3716f, 0f);
                break;


            // Row at y 1916, shared with WALL_LEFT.
            case "TIGAI2":
                move.transform.localPosition = new Vector3(-700f, 1916f, 0f);
                break;
            case "PANEL":
                move.transform.localPosition = new Vector3(-1400f, 1916f, 0f);
                break;
            case "PANELOPEN":
                move.transform.localPosition = new Vector3(-2100f, 1916f, 0f);
                break;
            case "ZABUTONPASS":
                move.transform.localPosition = new Vector3(-2800f, 1916f, 0f);
                break;
            case "ZABUTONPASSUP":
                move.transform.localPosition = new Vector3(-3500f, 1916f, 0f);
                break;
            case "ZABUTONPASSOPEN":
                move.transform.localPosition = new Vector3(-4200f, 1916f, 0f);
                break;
            case "MARUTANA":
                move.transform.localPosition = new Vector3(-4900f, 1916f, 0f);
                break;
            case "MARUTANAUP":
                move.transform.localPosition = new Vector3(-5600f, 1916f, 0f);
                break;
            case "MARUTANAOPEN":
                move.transform.localPosition = new Vector3(-6300f, 1916f, 0f);
                break;
            case "MARUTANAOKU":
                move.transform.localPosition = new Vector3(-7000f, 1916f, 0f);
                break;
            case "SENSU1":
                move.transform.localPosition = new Vector3(-7700f, 1916f, 0f);
                break;
            case "SENSU2":
                move.transform.localPosition = new Vector3(-8400f, 1916f, 0f);
                break;
            case "SENSU3":
                move.transform.localPosition = new Vector3(-9100f, 1916f, 0f);
                break;
            case "HANAPASS":
                move.transform.localPosition = new Vector3(-9800f, 1916f, 0f);
                break;
            case "HANAPASSUP":
                move.transform.localPosition = new Vector3(-10500f, 1916f, 0f);
                break;
            case "HANAPASSOPEN":
                move.transform.localPosition = new Vector3(-11200f, 1916f, 0f);
                break;
            case "KARUTA1":
                move.transform.localPosition = new Vector3(-11900f, 1916f, 0f);
                break;
            case "KARUTA2":
                move.transform.localPosition = new Vector3(-12600f, 1916f, 0f);
                break;
            case "KARUTA3":
                move.transform.localPosition = new Vector3(-13300f, 1916f, 0f);
                break;
            case "4_21":
                move.transform.localPosition = new Vector3(-14000f, 1916f, 0f);
                break;


            // Row at y 4316, shared with NWALL_LEFT.
            case "HOKORAHIKI":
                move.transform.localPosition = new Vector3(-700f, 4316f, 0f);
                break;
            case "KASAUP":
                move.transform.localPosition = new Vector3(-1400f, 4316f, 0f);
                break;
            case "SORA":
                move.transform.localPosition = new Vector3(-2100f, 4316f, 0f);
                break;
            case "3X3UP":
                move.transform.localPosition = new Vector3(-2800f, 4316f, 0f);
                break;
            case "3X3UPY":
                move.transform.localPosition = new Vector3(-3500f, 4316f, 0f);
                break;
            case "3X3UPYOPEN":
                move.transform.localPosition = new Vector3(-4200f, 4316f, 0f);
                break;
            case "PHOTO2":
                move.transform.localPosition = new Vector3(-4900f, 4316f, 0f);
                break;
            case "IKEHIKI":
                move.transform.localPosition = new Vector3(-5600f, 4316f, 0f);
                break;
            case "24_10":
                move.transform.localPosition = new Vector3(-6300f, 4316f, 0f);
                break;
            case "24_11":
                move.transform.localPosition = new Vector3(-7000f, 4316f, 0f);
                break;
            case "24_12":
                move.transform.localPosition = new Vector3(-7700f, 4316f, 0f);
                break;
            case "24_13":
                move.transform.localPosition = new Vector3(-8400f, 4316f, 0f);
                break;
            case "24_14":
                move.transform.localPosition = new Vector3(-9100f, 4316f, 0f);
                break;
            case "24_15":
                move.transform.localPosition = new Vector3(-9800f, 4316f, 0f);
                break;
            case "24_16":
                move.transform.localPosition = new Vector3(-10500f, 4316f, 0f);
                break;


            // The eight wall views sit at x 0, one slot right of every slot-1 panel.
            // PushButtonLeft/Right move only between these, and Update treats exactly these eight
            // as wall views when placing LeftRightBack.
            case "WALL_FRONT":
                move.transform.localPosition = new Vector3(0f, 0f, 0f);
                break;
            case "WALL_RIGHT":
                move.transform.localPosition = new Vector3(0f, 716f, 0f);
                break;
            case "WALL_BACK":
                move.transform.localPosition = new Vector3(0f, 1316f, 0f);
                break;
            case "WALL_LEFT":
                move.transform.localPosition = new Vector3(0f, 1916f, 0f);
                break;


            // Second ring of walls. The first ring and this one connect through the key swaps in
            // FADE_13, not by rotation.
            case "NWALL_FRONT":
                move.transform.localPosition = new Vector3(0f, 2516f, 0f);
                break;
            case "NWALL_RIGHT":
                move.transform.localPosition = new Vector3(0f, 3116f, 0f);
                break;
            case "NWALL_BACK":
                move.transform.localPosition = new Vector3(0f, 3716f, 0f);
                break;
            case "NWALL_LEFT":
                move.transform.localPosition = new Vector3(0f, 4316f, 0f);
                break;
        }

    }






    /// <summary>
    /// Maps the current key to its parent key and redraws. The chain is checked from the top and
    /// the first match wins, so a key named in two conditions always takes the earlier one. Keys
    /// with no match, such as the wall views, stay unchanged. Back2_In, set by AAABack2, picks an
    /// alternative parent for IRORI, HASIRA, DESK2 and the ZABUTON views and is cleared when used.
    /// </summary>
    public void PushButtonBack()
    {

        // Whatever ButtonPassManager has recorded is zeroed on every Back, so a value left over
        // from one lock cannot satisfy the next lock's AButton_Pass_Open check.
        conect3.GetComponent<ButtonPassManager>().buttonNo = 0;
        conect3.GetComponent<ButtonPassManager>().buttonNo2 = 0;



        if (wallNo == "KAKEZIKU" || wallNo == "HEKOMI")
        {
            wallNo = "WALL_FRONT";
        }
        else if (wallNo == "GENKAN" || wallNo == "")
        {
            // An empty wallNo matches this branch first, so it goes to WALL_RIGHT.
            wallNo = "WALL_RIGHT";
        }
        else if (wallNo == "HONDANA" || wallNo == "DESK" || wallNo == "HONDANAOPEN")
        {
            wallNo = "WALL_BACK";
        }
        else if (wallNo == "IRORI" && Back2_In == 0)
        {
            // IRORI's default parent; after AAABack2, the next branch sends it to WALL_LEFT
            // instead.
            wallNo = "WALL_BACK";
        }
        else if (wallNo == "IRORI" && Back2_In == 1)
        {
            wallNo = "WALL_LEFT";
            Back2_In = 0;
        }
        else if (wallNo == "" || wallNo == "ROUKA")
        {
            wallNo = "WALL_LEFT";
        }
        else if (wallNo == "3X3" || wallNo == "KAIDANHIKI" || wallNo == "NIWA")
        {
            // 3X3, KAIDANHIKI and NIWA all return to ROUKA, which in turn returns to WALL_LEFT.
            wallNo = "ROUKA";
        }
        else if (wallNo == "HASIRA" && Back2_In == 0)
        {
            wallNo = "ROUKA";
        }
        else if (wallNo == "HASIRA" && Back2_In == 1)
        {
            // HASIRA returns to 3X3 instead of ROUKA when Back2_In is 1, then clears the flag.
            wallNo = "3X3";
            Back2_In = 0;
        }
        else if (wallNo == "GETA" || wallNo == "")
        {
            wallNo = "GENKAN";
        }
        else if (wallNo == "TIGAI" || wallNo == "MARIPASS" || wallNo == "MARIPASSOPEN")
        {
            wallNo = "HEKOMI";
        }
        else if (wallNo == "GETAPASS" || wallNo == "GETAPASSOPEN" || wallNo == "SUSIPASS" || wallNo == "SUSIPASSOPEN")
        {
            wallNo = "TIGAI";
        }
        else if (wallNo == "GETAPASSUP" || wallNo == "")
        {
            wallNo = "GETAPASS";
        }
        else if (wallNo == "MARIPASSUP" || wallNo == "")
        {
            wallNo = "MARIPASS";
        }
        else if (wallNo == "KAKEZIKUPASS" || wallNo == "KAKEZIKUPASSOPEN" || wallNo == "MANJU")
        {
            wallNo = "MARIPASSOPEN";
        }
        else if (wallNo == "MANJU1" || wallNo == "MANJU2" || wallNo == "MANJU3" || wallNo == "MANJU4")
        {
            wallNo = "MANJU";
        }
        else if (wallNo == "KAKEZIKUPASSUP")
        {
            wallNo = "KAKEZIKUPASS";
        }
        else if (wallNo == "KAKEZIKUUP" || wallNo == "TOUROU" || wallNo == "DANGOPASS" || wallNo == "DANGOPASSOPEN")
        {
            wallNo = "KAKEZIKU";
        }
        else if (wallNo == "MANPASS" || wallNo == "MANPASSOPEN")
        {
            wallNo = "DESK";
        }
        else if (wallNo == "MANPASSUP" || wallNo == "")
        {
            wallNo = "MANPASS";
        }
        else if (wallNo == "SUSI" || wallNo == "")
        {
            wallNo = "MANPASSOPEN";
        }
        else if (wallNo == "TOUROUPASS" || wallNo == "TOUROUPASSOPEN")
        {
            wallNo = "HONDANAOPEN";
        }
        else if (wallNo == "TOUROUPASSUP" || wallNo == "")
        {
            wallNo = "TOUROUPASS";
        }
        else if (wallNo == "SUSIPASSUP" || wallNo == "")
        {
            wallNo = "SUSIPASS";
        }
        else if (wallNo == "DANGOPASSUP" || wallNo == "")
        {
            wallNo = "DANGOPASS";
        }
        else if (wallNo == "KAIDANDOOR" || wallNo == "KAIDANDOOROPEN")
        {
            wallNo = "KAIDANHIKI";
        }
        else if (wallNo == "KAIDANDARUMA" || wallNo == "")
        {
            wallNo = "KAIDANDOOROPEN";
        }
        else if (wallNo == "IROIRO" || wallNo == "TIGAI2")
        {
            wallNo = "NWALL_RIGHT";
        }
        else if (wallNo == "DESK2" && Back2_In == 0)
        {
            wallNo = "NWALL_RIGHT";
        }
        else if (wallNo == "DESK2" && Back2_In == 1)
        {
            // Worked case: AAABack2 followed by Back from DESK2 gives NWALL_BACK and resets
            // Back2_In to 0, so the next Back from DESK2 gives NWALL_RIGHT again.
            wallNo = "NWALL_BACK";
            Back2_In = 0;
        }
        else if ((wallNo == "ZABUTON0" || wallNo == "ZABUTON1" || wallNo == "ZABUTON2" || wallNo == "ZABUTON3" || wallNo == "ZABUTON4" || wallNo == "ZABUTON5")
            && Back2_In == 0)
        {
            // Any ZABUTON view returns to NWALL_RIGHT by default, or to NWALL_FRONT when Back2_In
            // is set.
            wallNo = "NWALL_RIGHT";
        }
        else if ((wallNo == "ZABUTON0" || wallNo == "ZABUTON1" || wallNo == "ZABUTON2" || wallNo == "ZABUTON3" || wallNo == "ZABUTON4" || wallNo == "ZABUTON5")
            && Back2_In == 1)
        {
            wallNo = "NWALL_FRONT";
            Back2_In = 0;
        }
        else if (wallNo == "DARUMAPASS" || wallNo == "DARUMAPASSOPEN" || wallNo == "KARUTA2")
        {
            wallNo = "DESK2";
        }
        else if (wallNo == "DARUMAPASSUP" || wallNo == "")
        {
            wallNo = "DARUMAPASS";
        }
        else if (wallNo == "PANEL" || wallNo == "PANELOPEN" || wallNo == "PHOTO" || wallNo == "TIGAI2HIKI")
        {
            wallNo = "TIGAI2";
        }
        else if (wallNo == "ZABUTONPASS" || wallNo == "ZABUTONPASSOPEN" || wallNo == "KARUTA1")
        {
            wallNo = "TIGAI2HIKI";
        }
        else if (wallNo == "ZABUTONPASSUP" || wallNo == "")
        {
            wallNo = "ZABUTONPASS";
        }
        else if (wallNo == "MARUTANA" || wallNo == "MARUTANAOPEN" || wallNo == "MARUTANAOKU")
        {
            wallNo = "NWALL_BACK";
        }
        else if (wallNo == "MARUTANAUP")
        {
            wallNo = "MARUTANA";
        }
        else if (wallNo == "SENSU1" || wallNo == "SENSU2" || wallNo == "SENSU3" || wallNo == "KARUTAPASS" || wallNo == "KARUTAPASSOPEN")
        {
            wallNo = "MARUTANAOKU";
        }
        else if (wallNo == "HANAPASS" || wallNo == "HANAPASSOPEN" || wallNo == "")
        {
            wallNo = "NWALL_LEFT";
        }
        else if (wallNo == "" || wallNo == "HANAPASSUP" || wallNo == "KARUTA3")
        {
            wallNo = "HANAPASS";
        }
        else if (wallNo == "" || wallNo == "KARUTAPASSUP")
        {
            wallNo = "KARUTAPASS";
        }
        else if (wallNo == "MARU" || wallNo == "KOTONE")
        {
            wallNo = "NWALL_FRONT";
        }
        else if (wallNo == "STOUROU" || wallNo == "" || wallNo == "MOMIZI" || wallNo == "IKEHIKI")
        {
            // STOUROU, MOMIZI and IKEHIKI go back to NIWA, so three presses from MOMIZI pass
            // through NIWA and ROUKA to WALL_LEFT.
            wallNo = "NIWA";
        }
        else if (wallNo == "TURUTANA" || wallNo == "IKE" || wallNo == "" || wallNo == "")
        {
            wallNo = "IKEHIKI";
        }
        else if (wallNo == "STOUROUPASS" || wallNo == "STOUROUPASSOPEN" || wallNo == "PHOTO2")
        {
            wallNo = "TURUTANA";
        }
        else if (wallNo == "" || wallNo == "STOUROUPASSUP")
        {
            wallNo = "STOUROUPASS";
        }
        else if (wallNo == "STOUROU1" || wallNo == "STOUROU2" || wallNo == "STOUROU3" || wallNo == "KASAPASS" || wallNo == "KASAPASSOPEN")
        {
            wallNo = "STOUROU";
        }
        else if (wallNo == "KASA" || wallNo == "HOKORAHIKI")
        {
            wallNo = "MOMIZI";
        }
        else if (wallNo == "" || wallNo == "KASAPASSUP")
        {
            wallNo = "KASAPASS";
        }
        else if (wallNo == "SKAKURE" || wallNo == "SKAKUREOPEN" || wallNo == "KASAUP")
        {
            wallNo = "KASA";
        }
        else if (wallNo == "" || wallNo == "TURUPASSUP")
        {
            wallNo = "TURUPASS";
        }
        else if (wallNo == "HOKORA" || wallNo == "HASIGO" || wallNo == "TURUPASS" || wallNo == "TURUPASSOPEN")
        {
            wallNo = "HOKORAHIKI";
        }
        else if (wallNo == "SISIODOSI" || wallNo == "IKEUP")
        {
            wallNo = "IKE";
        }
        else if (wallNo == "MOMIZI1" || wallNo == "MOMIZI2" || wallNo == "MOMIZI3")
        {
            wallNo = "IKEUP";
        }
        else if (wallNo == "" || wallNo == "MOMIZIPASS" || wallNo == "MOMIZIPASSOPEN")
        {
            wallNo = "SKAKUREOPEN";
        }
        else if (wallNo == "" || wallNo == "MOMIZIPASSUP" || wallNo == "")
        {
            wallNo = "MOMIZIPASS";
        }
        else if (wallNo == "HOKORAUPOPEN" || wallNo == "HOKORAUP" || wallNo == "")
        {
            wallNo = "HOKORA";
        }
        else if (wallNo == "" || wallNo == "SORA" || wallNo == "")
        {
            // SORA returns to MARU, the view it was opened from.
            wallNo = "MARU";
        }
        else if (wallNo == "" || wallNo == "3X3UP" || wallNo == "")
        {
            wallNo = "3X3";
        }
        else if (wallNo == "" || wallNo == "3X3UPY" || wallNo == "3X3UPYOPEN")
        {
            wallNo = "3X3UP";
        }
        // Display runs even when no branch matched, which leaves the view in place.
        Display();
    }




    /// <summary>
    /// Passcode handler. It accepts when ButtonPassManager.buttonNo equals the expected value (1
    /// here) and the lock is still closed. It sets the opened key, plays the clip at once and calls
    /// Display 0.18 seconds later; Display reads wallNo when it runs, so a key change within that
    /// delay wins. Once t1open is 1, further successes are blocked.
    /// </summary>
    public void AButton_Pass_Open1()
    {
        if (conect3.GetComponent<ButtonPassManager>().buttonNo == 1 && t1open == 0)
        {
            wallNo = "GETAPASSOPEN";
            Invoke("Display", 0.18f);
            audioSource.PlayOneShot(unlock);
            t1open = 1;
            // Zeroing buttonNo stops the accepted value from also satisfying another lock that
            // checks the same number.
            conect3.GetComponent<ButtonPassManager>().buttonNo = 0;
        }
    }

    /// <summary>
    /// Uses Husuma_Oto instead of unlock, the same clip APushButtonMaripass plays when the opened
    /// view is entered again.
    /// </summary>
    public void AButton_Pass_Open2()
    {
        if (conect3.GetComponent<ButtonPassManager>().buttonNo == 1 && t2open == 0)
        {
            wallNo = "MARIPASSOPEN";
            Invoke("Display", 0.18f);
            audioSource.PlayOneShot(Husuma_Oto);
            t2open = 1;
            conect3.GetComponent<ButtonPassManager>().buttonNo = 0;
        }
    }

    public void AButton_Pass_Open3()
    {
        // This lock, Open9 and Open16 accept the value 5 instead of 1.
        if (conect3.GetComponent<ButtonPassManager>().buttonNo == 5 && t3open == 0)
        {
            wallNo = "KAKEZIKUPASSOPEN";
            Invoke("Display", 0.18f);
            audioSource.PlayOneShot(unlock);
            t3open = 1;
            conect3.GetComponent<ButtonPassManager>().buttonNo = 0;
        }
    }

    public void AButton_Pass_Open4()
    {
        // Also needs t2open, so this lock cannot open before the MARIPASS lock.
        if (conect3.GetComponent<ButtonPassManager>().buttonNo == 1 && t4open == 0 && t2open == 1)
        {
            wallNo = "MANPASSOPEN";
            Invoke("Display", 0.18f);
            audioSource.PlayOneShot(unlock);
            t4open = 1;
            conect3.GetComponent<ButtonPassManager>().buttonNo = 0;
        }
    }

    public void AButton_Pass_Open5()
    {
        if (conect3.GetComponent<ButtonPassManager>().buttonNo == 1 && t5open == 0)
        {
            wallNo = "TOUROUPASSOPEN";
            Invoke("Display", 0.18f);
            audioSource.PlayOneShot(unlock);
            t5open = 1;
            conect3.GetComponent<ButtonPassManager>().buttonNo = 0;
        }
    }

    public void AButton_Pass_Open6()
    {
        // Chained after Open4 through t4open, so the required order is t2open, then t4open, then
        // t6open.
        if (conect3.GetComponent<ButtonPassManager>().buttonNo == 1 && t6open == 0 && t4open == 1)
        {
            wallNo = "SUSIPASSOPEN";
            Invoke("Display", 0.18f);
            audioSource.PlayOneShot(unlock);
            t6open = 1;
            conect3.GetComponent<ButtonPassManager>().buttonNo = 0;
        }
    }

    public void AButton_Pass_Open7()
    {
        // Depends on ItemManager.irori2_In instead of on another lock.
        if (conect3.GetComponent<ButtonPassManager>().buttonNo == 1 && t7open == 0 && conect2.GetComponent<ItemManager>().irori2_In == 1)
        {
            wallNo = "DANGOPASSOPEN";
            Invoke("Display", 0.18f);
            audioSource.PlayOneShot(unlock);
            t7open = 1;
            conect3.GetComponent<ButtonPassManager>().buttonNo = 0;
        }
    }

    public void AButton_Pass_Open8()
    {
        if (conect3.GetComponent<ButtonPassManager>().buttonNo == 1 && t8open == 0)
        {
            wallNo = "DARUMAPASSOPEN";
            Invoke("Display", 0.18f);
            audioSource.PlayOneShot(unlock);
            t8open = 1;
            conect3.GetComponent<ButtonPassManager>().buttonNo = 0;
        }
    }

    public void AButton_Pass_Open9()
    {
        // A 5 in either buttonNo or buttonNo2 is accepted. Only buttonNo is zeroed here;
        // PushButtonBack clears buttonNo2.
        if (conect3.GetComponent<ButtonPassManager>().buttonNo == 5 || conect3.GetComponent<ButtonPassManager>().buttonNo2 == 5)
        {
            if (t9open == 0)
            {
                wallNo = "ZABUTONPASSOPEN";
                Invoke("Display", 0.18f);
                audioSource.PlayOneShot(unlock);
                t9open = 1;
                conect3.GetComponent<ButtonPassManager>().buttonNo = 0;
            }
        }
    }

    public void AButton_Pass_Open10()
    {
        // Needs the same ItemManager pair (totte_In, totte2_In) that MARUTANAOPEN needs.
        if (conect3.GetComponent<ButtonPassManager>().buttonNo == 1 && t10open == 0 && conect2.GetComponent<ItemManager>().totte_In == 1
            && conect2.GetComponent<ItemManager>().totte2_In == 1)
        {
            wallNo = "HANAPASSOPEN";
            Invoke("Display", 0.18f);
            audioSource.PlayOneShot(unlock);
            t10open = 1;
            conect3.GetComponent<ButtonPassManager>().buttonNo = 0;
        }
    }

    public void AButton_Pass_Open11()
    {
        if (conect3.GetComponent<ButtonPassManager>().buttonNo == 1 && t11open == 0)
        {
            wallNo = "KARUTAPASSOPEN";
            Invoke("Display", 0.18f);
            audioSource.PlayOneShot(unlock);
            t11open = 1;
            conect3.GetComponent<ButtonPassManager>().buttonNo = 0;
        }
    }

    public void AButton_Pass_Open12()
    {
        if (conect3.GetComponent<ButtonPassManager>().buttonNo == 1 && t12open == 0)
        {
            wallNo = "STOUROUPASSOPEN";
            Invoke("Display", 0.18f);
            audioSource.PlayOneShot(unlock);
            t12open = 1;
            conect3.GetComponent<ButtonPassManager>().buttonNo = 0;
        }
    }

    public void AButton_Pass_Open13()
    {
        if (conect3.GetComponent<ButtonPassManager>().buttonNo == 1 && t13open == 0)
        {
            wallNo = "KASAPASSOPEN";
            Invoke("Display", 0.18f);
            audioSource.PlayOneShot(unlock);
            t13open = 1;
            conect3.GetComponent<ButtonPassManager>().buttonNo = 0;
        }
    }

    /// <summary>
    /// t14open is read only here and in FADE_13, which picks TURUPASSOPEN over TURUPASS when
    /// leaving HOKORAHIKI.
    /// </summary>
    public void AAAButton_Pass_Open14()
    {
        if (conect3.GetComponent<ButtonPassManager>().buttonNo == 1 && t14open == 0)
        {
            wallNo = "TURUPASSOPEN";
            Invoke("Display", 0.18f);
            audioSource.PlayOneShot(unlock);
            t14open = 1;
            conect3.GetComponent<ButtonPassManager>().buttonNo = 0;
        }
    }

    public void AAAButton_Pass_Open15()
    {
        if (conect3.GetComponent<ButtonPassManager>().buttonNo == 1 && t15open == 0)
        {
            wallNo = "MOMIZIPASSOPEN";
            Invoke("Display", 0.18f);
            audioSource.PlayOneShot(unlock);
            t15open = 1;
            conect3.GetComponent<ButtonPassManager>().buttonNo = 0;
        }
    }

    public void AAAButton_Pass_Open16()
    {
        // Needs the value 5 together with ItemManager.kami2_In and haveItem23. Opening it also
        // makes Update activate hokora_Go.
        if (conect3.GetComponent<ButtonPassManager>().buttonNo == 5 && t16open == 0
            && conect2.GetComponent<ItemManager>().kami2_In == 1
            && conect2.GetComponent<ItemManager>().haveItem23 == 1)
        {
            wallNo = "HOKORAUPOPEN";
            Invoke("Display", 0.18f);
            audioSource.PlayOneShot(unlock);
            t16open = 1;
            conect3.GetComponent<ButtonPassManager>().buttonNo = 0;
        }
    }




    /// <summary>
    /// Zeroes the persisted flags. Because Update writes them to PlayerPrefs every frame, the
    /// stored values become 0 on the next frame. BGM_In, door, koto_In, the NoBack flags, Back2_In
    /// and wallNo keep their values.
    /// </summary>
    public void All()
    {
        t1open = 0;
        t2open = 0;
        t3open = 0;
        t4open = 0;
        t5open = 0;
        t6open = 0;
        t7open = 0;
        t8open = 0;
        t9open = 0;
        t10open = 0;
        t11open = 0;
        t12open = 0;
        t13open = 0;
        t14open = 0;
        t15open = 0;
        t16open = 0;
        t17open = 0;
        t18open = 0;
        t19open = 0;
        t20open = 0;
        t21open = 0;
        t22open = 0;
        t23open = 0;
        t24open = 0;
        t25open = 0;
        kakure_In = 0;
        hare_In = 0;
        tuti_In = 0;
    }

    // Use this for initialization
    void Start()
    {

        // Restores the persisted flags. A stored 1 sets the field; a missing key (read as 0) or
        // any other value leaves the field at its current value. Update writes the flags back
        // every frame.
        int READ_T1OPEN = PlayerPrefs.GetInt("KEY_T1OPEN", 0);
        if (READ_T1OPEN == 1)
        {
            t1open = 1;
        }

        int READ_T2OPEN = PlayerPrefs.GetInt("KEY_T2OPEN", 0);
        if (READ_T2OPEN == 1)
        {
            t2open = 1;
        }

        int READ_T3OPEN = PlayerPrefs.GetInt("KEY_T3OPEN", 0);
        if (READ_T3OPEN == 1)
        {
            t3open = 1;
        }

        int READ_T4OPEN = PlayerPrefs.GetInt("KEY_T4OPEN", 0);
        if (READ_T4OPEN == 1)
        {
            t4open = 1;
        }

        int READ_T5OPEN = PlayerPrefs.GetInt("KEY_T5OPEN", 0);
        if (READ_T5OPEN == 1)
        {
            t5open = 1;
        }

        int READ_T6OPEN = PlayerPrefs.GetInt("KEY_T6OPEN", 0);
        if (READ_T6OPEN == 1)
        {
            t6open = 1;
        }

        int READ_T7OPEN = PlayerPrefs.GetInt("KEY_T7OPEN", 0);
        if (READ_T7OPEN == 1)
        {
            t7open = 1;
        }

        int READ_T8OPEN = PlayerPrefs.GetInt("KEY_T8OPEN", 0);
        if (READ_T8OPEN == 1)
        {
            t8open = 1;
        }

        int READ_T9OPEN = PlayerPrefs.GetInt("KEY_T9OPEN", 0);
        if (READ_T9OPEN == 1)
        {
            t9open = 1;
        }

        int READ_T10OPEN = PlayerPrefs.GetInt("KEY_T10OPEN", 0);
        if (READ_T10OPEN == 1)
        {
            t10open = 1;
        }

        int READ_T11OPEN = PlayerPrefs.GetInt("KEY_T11OPEN", 0);
        if (READ_T11OPEN == 1)
        {
            t11open = 1;
        }

        int READ_T12OPEN = PlayerPrefs.GetInt("KEY_T12OPEN", 0);
        if (READ_T12OPEN == 1)
        {
            t12open = 1;
        }

        int READ_T13OPEN = PlayerPrefs.GetInt("KEY_T13OPEN", 0);
        if (READ_T13OPEN == 1)
        {
            t13open = 1;
        }

        int READ_T14OPEN = PlayerPrefs.GetInt("KEY_T14OPEN", 0);
        if (READ_T14OPEN == 1)
        {
            t14open = 1;
        }

        int READ_T15OPEN = PlayerPrefs.GetInt("KEY_T15OPEN", 0);
        if (READ_T15OPEN == 1)
        {
            t15open = 1;
        }

        int READ_T16OPEN = PlayerPrefs.GetInt("KEY_T16OPEN", 0);
        if (READ_T16OPEN == 1)
        {
            t16open = 1;
        }

        int READ_T17OPEN = PlayerPrefs.GetInt("KEY_T17OPEN", 0);
        if (READ_T17OPEN == 1)
        {
            t17open = 1;
        }

        int READ_T18OPEN = PlayerPrefs.GetInt("KEY_T18OPEN", 0);
        if (READ_T18OPEN == 1)
        {
            t18open = 1;
        }

        int READ_T19OPEN = PlayerPrefs.GetInt("KEY_T19OPEN", 0);
        if (READ_T19OPEN == 1)
        {
            t19open = 1;
        }

        int READ_T20OPEN = PlayerPrefs.GetInt("KEY_T20OPEN", 0);
        if (READ_T20OPEN == 1)
        {
            t20open = 1;
        }

        int READ_T21OPEN = PlayerPrefs.GetInt("KEY_T21OPEN", 0);
        if (READ_T21OPEN == 1)
        {
            t21open = 1;
        }

        int READ_T22OPEN = PlayerPrefs.GetInt("KEY_T22OPEN", 0);
        if (READ_T22OPEN == 1)
        {
            t22open = 1;
        }

        int READ_T23OPEN = PlayerPrefs.GetInt("KEY_T23OPEN", 0);
        if (READ_T23OPEN == 1)
        {
            t23open = 1;
        }

        int READ_T24OPEN = PlayerPrefs.GetInt("KEY_T24OPEN", 0);
        if (READ_T24OPEN == 1)
        {
            t24open = 1;
        }

        int READ_T25OPEN = PlayerPrefs.GetInt("KEY_T25OPEN", 0);
        if (READ_T25OPEN == 1)
        {
            t25open = 1;
        }

        int READ_KAKURE = PlayerPrefs.GetInt("KEY_KAKURE", 0);
        if (READ_KAKURE == 1)
        {
            kakure_In = 1;
        }

        int READ_HARE = PlayerPrefs.GetInt("KEY_HARE", 0);
        if (READ_HARE == 1)
        {
            hare_In = 1;
        }

        int READ_TUTI = PlayerPrefs.GetInt("KEY_TUTI", 0);
        if (READ_TUTI == 1)
        {
            tuti_In = 1;
        }

        // These lookups run after the flags are loaded and before the first Display. Update reads
        // conect2 from its first frame, so a missing ItemManager object makes every Update throw.
        audioSource = gameObject.GetComponent<AudioSource>();
        conect = GameObject.Find("SikakeManager");
        conect2 = GameObject.Find("ItemManager");
        conect3 = GameObject.Find("ButtonPassManager");


        // Every load starts at WALL_FRONT, at position (0, 0).
        wallNo = "WALL_FRONT";
        Display();


        // With hare_In already 1, the image starts on its final frame, matching where TUKI_8
        // leaves it.
        if (hare_In == 1)
        {
            TukimiSyozi_Go.GetComponent<Image>().sprite = TukimiSyozi_Sp[7];
        }
        else
        {
            TukimiSyozi_Go.GetComponent<Image>().sprite = TukimiSyozi_Sp[0];
        }
    }




    // Update is called once per frame
    void Update()
    {

        //1飛びA 
        if (wallNo == "NIWA")
        {
            // Update derives all of these again every frame from wallNo, hare_In, the tNopen flags
            // and ItemManager flags, so a position or active state set elsewhere is overwritten on
            // the next frame. Overlays are placed at x 0 to show them and at x 2000 to hide them.
            PTuki1_Go.transform.localPosition = new Vector3(0f, 312f, 0f);
        }
        else
        {
            PTuki1_Go.transform.localPosition = new Vector3(2000f, 312f, 0f);
        }

        //2飛び渡りロウカ層
        if (wallNo == "ROUKA")
        {
            PTuki2_Go.transform.localPosition = new Vector3(0f, 312f, 0f);
        }
        else
        {
            PTuki2_Go.transform.localPosition = new Vector3(2000f, 312f, 0f);
        }

        //3飛び渡しマル層
        if (wallNo == "MARU")
        {
            PTuki3_Go.transform.localPosition = new Vector3(0f, 312f, 0f);
        }
        else
        {
            PTuki3_Go.transform.localPosition = new Vector3(2000f, 312f, 0f);
        }

        //囲炉裏
        if (wallNo == "IRORI" && conect2.GetComponent<ItemManager>().fire_In == 1 && conect2.GetComponent<ItemManager>().water_In == 0)
        {
            // Shown on IRORI only while ItemManager.fire_In is 1 and water_In is 0; the next two
            // overlays use the same flags for WALL_BACK and WALL_LEFT.
            PIrori_Go.transform.localPosition = new Vector3(0f, 312f, 0f);
        }
        else
        {
            PIrori_Go.transform.localPosition = new Vector3(2000f, 312f, 0f);
        }


        //囲炉裏引き1
        if (wallNo == "WALL_BACK" && conect2.GetComponent<ItemManager>().fire_In == 1 && conect2.GetComponent<ItemManager>().water_In == 0)
        {
            PIroriHiki1_Go.transform.localPosition = new Vector3(0f, 312f, 0f);
        }
        else
        {
            PIroriHiki1_Go.transform.localPosition = new Vector3(2000f, 312f, 0f);
        }

        //囲炉裏引き2
        if (wallNo == "WALL_LEFT" && conect2.GetComponent<ItemManager>().fire_In == 1 && conect2.GetComponent<ItemManager>().water_In == 0)
        {
            PIroriHiki2_Go.transform.localPosition = new Vector3(0f, 312f, 0f);
        }
        else
        {
            PIroriHiki2_Go.transform.localPosition = new Vector3(2000f, 312f, 0f);
        }

        //アメワレ1
        if (wallNo == "WALL_LEFT" || wallNo == "ROUKA" || wallNo == "KAIDANHIKI" || wallNo == "HASIRA" || wallNo == "3X3")
        {
            // Positioned on five views, but deactivated further down when hare_In is 1, so after
            // the switch it stays hidden on these views too.
            PAme1_Go.transform.localPosition = new Vector3(0f, 312f, 0f);
        }
        else
        {
            PAme1_Go.transform.localPosition = new Vector3(2000f, 312f, 0f);
        }

        //星
        if (wallNo == "SORA")
        {
            // Both overlays appear only on SORA, which AAAAPushButtonSora opens.
            PHosi_Go.transform.localPosition = new Vector3(0f, 312f, 0f);
            PTuki4_Go.transform.localPosition = new Vector3(0f, 312f, 0f);
        }
        else
        {
            PHosi_Go.transform.localPosition = new Vector3(2000f, 312f, 0f);
            PTuki4_Go.transform.localPosition = new Vector3(2000f, 312f, 0f);
        }



        // All persisted flags are written every frame, so storage follows the fields with at most
        // one frame of lag, including the resets made by All.
        PlayerPrefs.SetInt("KEY_T1OPEN", this.t1open);
        PlayerPrefs.SetInt("KEY_T2OPEN", this.t2open);
        PlayerPrefs.SetInt("KEY_T3OPEN", this.t3open);
        PlayerPrefs.SetInt("KEY_T4OPEN", this.t4open);
        PlayerPrefs.SetInt("KEY_T5OPEN", this.t5open);
        PlayerPrefs.SetInt("KEY_T6OPEN", this.t6open);
        PlayerPrefs.SetInt("KEY_T7OPEN", this.t7open);
        PlayerPrefs.SetInt("KEY_T8OPEN", this.t8open);
        PlayerPrefs.SetInt("KEY_T9OPEN", this.t9open);
        PlayerPrefs.SetInt("KEY_T10OPEN", this.t10open);
        PlayerPrefs.SetInt("KEY_T11OPEN", this.t11open);
        PlayerPrefs.SetInt("KEY_T12OPEN", this.t12open);
        PlayerPrefs.SetInt("KEY_T13OPEN", this.t13open);
        PlayerPrefs.SetInt("KEY_T14OPEN", this.t14open);
        PlayerPrefs.SetInt("KEY_T15OPEN", this.t15open);
        PlayerPrefs.SetInt("KEY_T16OPEN", this.t16open);
        PlayerPrefs.SetInt("KEY_T17OPEN", this.t17open);
        PlayerPrefs.SetInt("KEY_T18OPEN", this.t18open);
        PlayerPrefs.SetInt("KEY_T19OPEN", this.t19open);
        PlayerPrefs.SetInt("KEY_T20OPEN", this.t20open);
        PlayerPrefs.SetInt("KEY_T21OPEN", this.t21open);
        PlayerPrefs.SetInt("KEY_T22OPEN", this.t22open);
        PlayerPrefs.SetInt("KEY_T23OPEN", this.t23open);
        PlayerPrefs.SetInt("KEY_T24OPEN", this.t24open);
        PlayerPrefs.SetInt("KEY_T25OPEN", this.t25open);
        PlayerPrefs.SetInt("KEY_KAKURE", this.kakure_In);
        PlayerPrefs.SetInt("KEY_HARE", this.hare_In);
        PlayerPrefs.SetInt("KEY_TUTI", this.tuti_In);



        if
            (wallNo == "WALL_FRONT" ||
             wallNo == "WALL_RIGHT" ||
             wallNo == "WALL_BACK" ||
             wallNo == "WALL_LEFT" ||
             wallNo == "NWALL_FRONT" ||
             wallNo == "NWALL_RIGHT" ||
             wallNo == "NWALL_BACK" ||
             wallNo == "NWALL_LEFT")
        {

            // The eight wall keys get x 0; every other view gets x -500.
            LeftRightBack.transform.localPosition = new Vector3(0f, -170f, 0f);
        }
        else
        {
            LeftRightBack.transform.localPosition = new Vector3(-500f, -170f, 0f);
        }


        // Worked cases: BGM_In 0 with hare_In 0 gives BGM; BGM_In 0 with hare_In 1 gives BGM3;
        // BGM_In 1 gives BGM2 alone.
        if (BGM_In == 0 && hare_In == 0)
        {
            BGM.SetActive(true);
        }
        else
        {
            BGM.SetActive(false);
        }

        if (BGM_In == 0 && hare_In == 1)
        {
            BGM3.SetActive(true);
        }
        else
        {
            BGM3.SetActive(false);
        }

        if (BGM_In == 0)
        {
            BGM2.SetActive(false);
        }
        else
        {
            BGM2.SetActive(true);
        }



        if (NoBack_In == 1 || NoBack2_In == 1)
        {
            No_Back.SetActive(true);
        }
        else
        {
            No_Back.SetActive(false);
        }




        // hokora_Go follows t16open every frame, including right after a reload.
        if (t16open == 1)
        {
            hokora_Go.SetActive(true);
        }
        else
        {
            hokora_Go.SetActive(false);
        }



        if (conect2.GetComponent<ItemManager>().dango_In == 1 && conect2.GetComponent<ItemManager>().susuki_In == 1)
        {
            // Same condition as the success branch of AAATukimisyozi, so the object that TUKI_1 to
            // TUKI_8 animate is the active one during that sequence.
            TukimiSyozi_Go.SetActive(true);
            TukimiSyozi0_Go.SetActive(false);
        }
        else
        {
            TukimiSyozi_Go.SetActive(false);
            TukimiSyozi0_Go.SetActive(true);
        }


        //秘密関連
        if (hare_In == 1)
        {
            // Combined with the positions set above, PTuki1_Go is visible only when hare_In is 1
            // and wallNo is NIWA, and likewise PTuki2_Go on ROUKA and PTuki3_Go on MARU.
            PAme1_Go.SetActive(false);

            Tuki1_Go.SetActive(true);
            Tuki2_Go.SetActive(true);
            Tuki3_Go.SetActive(true);
            TukimiHiki_Go.SetActive(true);

            PTuki1_Go.SetActive(true);
            PTuki2_Go.SetActive(true);
            PTuki3_Go.SetActive(true);
        }
        else
        {
            PAme1_Go.SetActive(true);

            Tuki1_Go.SetActive(false);
            Tuki2_Go.SetActive(false);
            Tuki3_Go.SetActive(false);
            TukimiHiki_Go.SetActive(false);

            PTuki1_Go.SetActive(false);
            PTuki2_Go.SetActive(false);
            PTuki3_Go.SetActive(false);
        }

        if (wallNo == "ROUKA")
        {
            // These four objects are tied to a single view each and are switched off as soon as
            // wallNo changes.
            Rouka_Go.SetActive(true);
        }
        else
        {
            Rouka_Go.SetActive(false);
        }

        if (wallNo == "3X3")
        {
            Mari_Go.SetActive(true);
        }
        else
        {
            Mari_Go.SetActive(false);
        }

        if (wallNo == "KAIDANHIKI")
        {
            Kaidan_Go.SetActive(true);
        }
        else
        {
            Kaidan_Go.SetActive(false);
        }

        if (wallNo == "WALL_LEFT")
        {
            Wall_left_Go.SetActive(true);
        }
        else
        {
            Wall_left_Go.SetActive(false);
        }


    }



    /// <summary>
    /// Acts only when ItemManager.water_In is 1. It plays push1, raises NoBack_In and shows
    /// Horu1_Go; 0.8 seconds later TUTI shows Horu2_Go and lowers NoBack_In. A second press within
    /// that time schedules a second TUTI.
    /// </summary>
    public void AAAAButton_Tuti()
    {
        if (conect2.GetComponent<ItemManager>().water_In == 1)
        {
            audioSource.PlayOneShot(push1);
            NoBack_In = 1;
            Invoke("TUTI", 0.8f);
            Horu1_Go.SetActive(true);
        }
    }

    void TUTI()
    {
        NoBack_In = 0;
        audioSource.PlayOneShot(tuti_Oto);
        Horu2_Go.SetActive(true);
    }




    /// <summary>
    /// Has two outcomes. With ItemManager dango_In and susuki_In both 1, it starts the sequence
    /// that ends with hare_In set; otherwise it only plays koto_Oto, throttled by koto_In.
    /// </summary>
    public void AAATukimisyozi()
    {

        if (conect2.GetComponent<ItemManager>().dango_In == 1 && conect2.GetComponent<ItemManager>().susuki_In == 1)
        {
            // NoBack2_In covers the whole sequence. AAAFADE_0 runs 3.5 seconds later, its peak at
            // about 3.76 s turns KOTONE into MARU and schedules TUKI_1 at about 4.76 s, and
            // FADE2_26 clears the flag at about 8.26 s. Only the KOTONE branch of FADE_13
            // schedules TUKI_1.
            NoBack2_In = 1;
            Invoke("AAAFADE_0", 3.5f);
            audioSource.PlayOneShot(koto_Oto);
        }
        else if (koto_In == 0)
        {
            // Worked case: presses at 0 s and 2 s play the clip once; a press at 3.6 s plays it
            // again, because KOTO_0 cleared koto_In at 3.5 s.
            audioSource.PlayOneShot(koto_Oto);
            koto_In = 1;
            Invoke("KOTO_0", 3.5f);
        }
    }

    /// <summary>
    /// Clears the throttle that AAATukimisyozi sets.
    /// </summary>
    void KOTO_0()
    {
        koto_In = 0;
    }

    /// <summary>
    /// Starts 1 second after FADE_13 turns KOTONE into MARU. It plays two clips at once and starts
    /// the slow second fade, whose peak sets hare_In. It also begins stepping TukimiSyozi_Go
    /// through frames 1 to 7 at 0.1 s intervals, reaching frame 7 in TUKI_8 at about 0.7 s, well
    /// before FADE2_13 at 1.3 s.
    /// </summary>
    void TUKI_1()
    {
        audioSource.PlayOneShot(Husuma_Oto);
        audioSource.PlayOneShot(asa_Oto);
        AAAFADE2_0();
        TukimiSyozi_Go.GetComponent<Image>().sprite = TukimiSyozi_Sp[1];
        Invoke("TUKI_2", 0.1f);
    }

    void TUKI_2()
    {
        TukimiSyozi_Go.GetComponent<Image>().sprite = TukimiSyozi_Sp[1];

        Invoke("TUKI_3", 0.1f);
    }

    void TUKI_3()
    {
        TukimiSyozi_Go.GetComponent<Image>().sprite = TukimiSyozi_Sp[2];

        Invoke("TUKI_4", 0.1f);
    }

    void TUKI_4()
    {
        TukimiSyozi_Go.GetComponent<Image>().sprite = TukimiSyozi_Sp[3];
        Invoke("TUKI_5", 0.1f);
    }

    void TUKI_5()
    {
        TukimiSyozi_Go.GetComponent<Image>().sprite = TukimiSyozi_Sp[4];

        Invoke("TUKI_6", 0.1f);
    }

    void TUKI_6()
    {
        TukimiSyozi_Go.GetComponent<Image>().sprite = TukimiSyozi_Sp[5];

        Invoke("TUKI_7", 0.1f);
    }

    void TUKI_7()
    {
        TukimiSyozi_Go.GetComponent<Image>().sprite = TukimiSyozi_Sp[6];

        Invoke("TUKI_8", 0.1f);
    }

    /// <summary>
    /// Final frame. Start shows this same sprite directly when hare_In is already 1.
    /// </summary>
    void TUKI_8()
    {
        TukimiSyozi_Go.GetComponent<Image>().sprite = TukimiSyozi_Sp[7];

    }




    /// <summary>
    /// Called by a separate button before PushButtonBack. The flag stays set until PushButtonBack
    /// uses it in one of its Back2_In branches.
    /// </summary>
    public void AAABack2()
    {
        Back2_In = 1;
    }










    /// <summary>
    /// Plays the open clip at once and redraws 0.18 s later in MOVE_1, then steps DoorMove_Go
    /// through frames 1 to 5 at 0.2 s each, finishing at about 0.98 s. The key is not changed here;
    /// MOVE_1 shows whatever wallNo holds at that moment.
    /// </summary>
    public void AButton_Move()
    {
        audioSource.PlayOneShot(open);
        Invoke("MOVE_1", 0.18f);
    }

    /// <summary>
    /// The redraw happens here, after the delay, so the panel moves together with the first door
    /// frame and Gi_Oto.
    /// </summary>
    void MOVE_1()
    {
        Display();
        DoorMove_Go.GetComponent<Image>().sprite = DoorMove_Sp[1];
        Invoke("MOVE_2", 0.2f);
        audioSource.PlayOneShot(Gi_Oto);
    }

    void MOVE_2()
    {
        DoorMove_Go.GetComponent<Image>().sprite = DoorMove_Sp[2];
        Invoke("MOVE_3", 0.2f);
    }

    void MOVE_3()
    {
        DoorMove_Go.GetComponent<Image>().sprite = DoorMove_Sp[3];
        Invoke("MOVE_4", 0.2f);
    }

    void MOVE_4()
    {
        DoorMove_Go.GetComponent<Image>().sprite = DoorMove_Sp[4];
        Invoke("MOVE_5", 0.2f);
    }

    void MOVE_5()
    {
        // Last frame; no method in this class sets DoorMove_Go back to frame 0.
        DoorMove_Go.GetComponent<Image>().sprite = DoorMove_Sp[5];
    }




    /// <summary>
    /// Advances one page, with 9 wrapping to 0, by finding the current sprite in Book1_Sp. If the
    /// Image shows a sprite that is not in the array, no branch matches and only the clip plays.
    /// </summary>
    public void AAPush_Book1_1()
    {
        if (Book1_Go.GetComponent<Image>().sprite == Book1_Sp[0])
        {
            Book1_Go.GetComponent<Image>().sprite = Book1_Sp[1];
        }
        else if (Book1_Go.GetComponent<Image>().sprite == Book1_Sp[1])
        {
            Book1_Go.GetComponent<Image>().sprite = Book1_Sp[2];
        }
        else if (Book1_Go.GetComponent<Image>().sprite == Book1_Sp[2])
        {
            Book1_Go.GetComponent<Image>().sprite = Book1_Sp[3];
        }
        else if (Book1_Go.GetComponent<Image>().sprite == Book1_Sp[3])
        {
            Book1_Go.GetComponent<Image>().sprite = Book1_Sp[4];
        }
        else if (Book1_Go.GetComponent<Image>().sprite == Book1_Sp[4])
        {
            Book1_Go.GetComponent<Image>().sprite = Book1_Sp[5];
        }
        else if (Book1_Go.GetComponent<Image>().sprite == Book1_Sp[5])
        {
            Book1_Go.GetComponent<Image>().sprite = Book1_Sp[6];
        }
        else if (Book1_Go.GetComponent<Image>().sprite == Book1_Sp[6])
        {
            Book1_Go.GetComponent<Image>().sprite = Book1_Sp[7];
        }
        else if (Book1_Go.GetComponent<Image>().sprite == Book1_Sp[7])
        {
            Book1_Go.GetComponent<Image>().sprite = Book1_Sp[8];
        }
        else if (Book1_Go.GetComponent<Image>().sprite == Book1_Sp[8])
        {
            Book1_Go.GetComponent<Image>().sprite = Book1_Sp[9];
        }
        else if (Book1_Go.GetComponent<Image>().sprite == Book1_Sp[9])
        {
            Book1_Go.GetComponent<Image>().sprite = Book1_Sp[0];
        }
        // Plays on every press, whether or not the page changed.
        audioSource.PlayOneShot(book_Oto);
    }

    /// <summary>
    /// Pages 1–9 step back by one. Page 0 goes round to 9.
    /// </summary>
    public void AAPush_Book1_2()
    {
        if (Book1_Go.GetComponent<Image>().sprite == Book1_Sp[0])
        {
            Book1_Go.GetComponent<Image>().sprite = Book1_Sp[9];
        }
        else if (Book1_Go.GetComponent<Image>().sprite == Book1_Sp[1])
        {
            Book1_Go.GetComponent<Image>().sprite = Book1_Sp[0];
        }
        else if (Book1_Go.GetComponent<Image>().sprite == Book1_Sp[2])
        {
            Book1_Go.GetComponent<Image>().sprite = Book1_Sp[1];
        }
        else if (Book1_Go.GetComponent<Image>().sprite == Book1_Sp[3])
        {
            Book1_Go.GetComponent<Image>().sprite = Book1_Sp[2];
        }
        else if (Book1_Go.GetComponent<Image>().sprite == Book1_Sp[4])
        {
            Book1_Go.GetComponent<Image>().sprite = Book1_Sp[3];
        }
        else if (Book1_Go.GetComponent<Image>().sprite == Book1_Sp[5])
        {
            Book1_Go.GetComponent<Image>().sprite = Book1_Sp[4];
        }
        else if (Book1_Go.GetComponent<Image>().sprite == Book1_Sp[6])
        {
            Book1_Go.GetComponent<Image>().sprite = Book1_Sp[5];
        }
        else if (Book1_Go.GetComponent<Image>().sprite == Book1_Sp[7])
        {
            Book1_Go.GetComponent<Image>().sprite = Book1_Sp[6];
        }
        else if (Book1_Go.GetComponent<Image>().sprite == Book1_Sp[8])
        {
            Book1_Go.GetComponent<Image>().sprite = Book1_Sp[7];
        }
        else if (Book1_Go.GetComponent<Image>().sprite == Book1_Sp[9])
        {
            Book1_Go.GetComponent<Image>().sprite = Book1_Sp[8];
        }
        audioSource.PlayOneShot(book_Oto);
    }


    /// <summary>
    /// Needs two presses. The first, with ItemManager.haveItem25 at 1 and item_Flame_Set at 5, only
    /// sets door and plays lastunlock; because that branch is taken, the else-if is skipped. A
    /// later press with door at 1 starts the ending.
    /// </summary>
    public void AApushButton_Door()
    {
        if (conect2.GetComponent<ItemManager>().haveItem25 == 1 && conect2.GetComponent<ItemManager>().item_Flame_Set == 5 && door == 0)
        {
            door = 1;
            audioSource.PlayOneShot(lastunlock);
        }
        else if (door == 1)
        {
            // Timeline from this press: CLEAR_Display at 4.5 s, congratulation at 8.5 s and
            // OPENURL at 12.5 s. Each further press schedules another CLEAR_Display.
            Clear_fadeout.SetActive(true);
            Invoke("CLEAR_Display", 4.5f);
        }
    }

    public void CLEAR_Display()
    {
        // x = 0 brings Title_Clear into view by position, the same way the overlays are shown.
        Title_Clear.transform.localPosition = new Vector3(0f, 0f, 0f);
        Clear_fadein.SetActive(true);
        Invoke("congratulation", 4f);

    }

    /// <summary>
    /// Second stage, 4 s after CLEAR_Display.
    /// </summary>
    public void congratulation()
    {
        Congratulation.SetActive(true);
        Invoke("OPENURL", 4f);
    }

    /// <summary>
    /// Final stage; it only activates the object and does not open a URL itself.
    /// </summary>
    public void OPENURL()
    {
        OPENURL_Gamen.SetActive(true);
    }



    /// <summary>
    /// Loads TitleScene by name, so that scene must be listed in the build settings for LoadScene
    /// to find it. Unsaved state such as wallNo is lost, while persisted flags survive through
    /// PlayerPrefs.
    /// </summary>
    public void AAPush_Another()
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene("TitleScene");
    }



    /// <summary>
    /// Opens an external store page through Application.OpenURL with a fixed address string.
    /// </summary>
    public void AAPush_Review()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.Jugoya");
    }



    /// <summary>
    /// Flips BGM_In between 0 and 1; Update applies the music change on the next frame.
    /// </summary>
    public void AABgmOnOff()
    {
        if (BGM_In == 0)
        {
            BGM_In = 1;
        }
        else
        {
            BGM_In = 0;
        }

    }



    /// <summary>
    /// Rotates one step within the first ring (WALL_FRONT, WALL_RIGHT, WALL_BACK, WALL_LEFT) or
    /// within the ring of NWALL keys. From any other key nothing changes and Display keeps the
    /// view; the two rings never connect here.
    /// </summary>
    public void PushButtonRight()
    {

        if (wallNo == "WALL_FRONT")
        {
            wallNo = "WALL_RIGHT";
        }
        else if (wallNo == "WALL_RIGHT")
        {
            wallNo = "WALL_BACK";
        }
        else if (wallNo == "WALL_BACK")
        {
            wallNo = "WALL_LEFT";
        }
        else if (wallNo == "WALL_LEFT")
        {
            wallNo = "WALL_FRONT";
        }


        else if (wallNo == "NWALL_FRONT")
        {
            wallNo = "NWALL_RIGHT";
        }
        else if (wallNo == "NWALL_RIGHT")
        {
            wallNo = "NWALL_BACK";
        }
        else if (wallNo == "NWALL_BACK")
        {
            wallNo = "NWALL_LEFT";
        }
        else if (wallNo == "NWALL_LEFT")
        {
            wallNo = "NWALL_FRONT";
        }
        Display();
    }

    /// <summary>
    /// Inverse of PushButtonRight: for example, WALL_FRONT goes to WALL_LEFT, and Right then
    /// returns it to WALL_FRONT.
    /// </summary>
    public void PushButtonLeft()
    {

        if (wallNo == "WALL_FRONT")
        {
            wallNo = "WALL_LEFT";
        }
        else if (wallNo == "WALL_RIGHT")
        {
            wallNo = "WALL_FRONT";
        }
        else if (wallNo == "WALL_BACK")
        {
            wallNo = "WALL_RIGHT";
        }
        else if (wallNo == "WALL_LEFT")
        {
            wallNo = "WALL_BACK";
        }


        else if (wallNo == "NWALL_FRONT")
        {
            wallNo = "NWALL_LEFT";
        }
        else if (wallNo == "NWALL_RIGHT")
        {
            wallNo = "NWALL_FRONT";
        }
        else if (wallNo == "NWALL_BACK")
        {
            wallNo = "NWALL_RIGHT";
        }
        else if (wallNo == "NWALL_LEFT")
        {
            wallNo = "NWALL_BACK";
        }
        Display();
    }


    /// <summary>
    /// Quick fade: 14 frames up at 0.02 s steps, the view change at FADE_13 (about 0.26 s), then 12
    /// frames back down, ending at FADE_26 about 0.52 s after the start. NoBack_In stays 1 for the
    /// whole run. Invoke finds each step by name, so renaming any FADE_n method breaks the chain.
    /// Starting a second fade before the first ends runs both chains on the same Image.
    /// </summary>
    public void AAAFADE_0()
    {
        NoBack_In = 1;
        Fade_Go.GetComponent<Image>().sprite = Fade_Sp[0];
        Invoke("FADE_1", 0.02f);
    }

    /// <summary>
    /// FADE_1 to FADE_12 each show the next frame and schedule the next step.
    /// </summary>
    void FADE_1()
    {
        Fade_Go.GetComponent<Image>().sprite = Fade_Sp[1];
        Invoke("FADE_2", 0.02f);
    }

    void FADE_2()
    {
        Fade_Go.GetComponent<Image>().sprite = Fade_Sp[2];
        Invoke("FADE_3", 0.02f);
    }

    void FADE_3()
    {
        Fade_Go.GetComponent<Image>().sprite = Fade_Sp[3];
        Invoke("FADE_4", 0.02f);
    }

    void FADE_4()
    {
        Fade_Go.GetComponent<Image>().sprite = Fade_Sp[4];
        Invoke("FADE_5", 0.02f);
    }

    void FADE_5()
    {
        Fade_Go.GetComponent<Image>().sprite = Fade_Sp[5];
        Invoke("FADE_6", 0.02f);
    }

    void FADE_6()
    {
        Fade_Go.GetComponent<Image>().sprite = Fade_Sp[6];
        Invoke("FADE_7", 0.02f);
    }

    void FADE_7()
    {
        Fade_Go.GetComponent<Image>().sprite = Fade_Sp[7];
        Invoke("FADE_8", 0.02f);
    }

    void FADE_8()
    {
        Fade_Go.GetComponent<Image>().sprite = Fade_Sp[8];
        Invoke("FADE_9", 0.02f);
    }

    void FADE_9()
    {
        Fade_Go.GetComponent<Image>().sprite = Fade_Sp[9];
        Invoke("FADE_10", 0.02f);
    }

    void FADE_10()
    {
        Fade_Go.GetComponent<Image>().sprite = Fade_Sp[10];
        Invoke("FADE_11", 0.02f);
    }

    void FADE_11()
    {
        Fade_Go.GetComponent<Image>().sprite = Fade_Sp[11];
        Invoke("FADE_12", 0.02f);
    }

    void FADE_12()
    {
        Fade_Go.GetComponent<Image>().sprite = Fade_Sp[12];
        Invoke("FADE_13", 0.02f);
    }

    /// <summary>
    /// Peak frame. The key is rewritten at the last frame of the fade: KAIDANDOOROPEN becomes
    /// NWALL_FRONT, NWALL_LEFT becomes KAIDANDOOROPEN, HOKORAHIKI becomes TURUPASS or TURUPASSOPEN
    /// depending on t14open, and KOTONE becomes MARU with TUKI_1 scheduled 1 s later. Any other key
    /// is left as it is.
    /// </summary>
    void FADE_13()
    {
        Fade_Go.GetComponent<Image>().sprite = Fade_Sp[13];
        Invoke("FADE_14", 0.02f);
        if (wallNo == "KAIDANDOOROPEN")
        {
            wallNo = "NWALL_FRONT";
        }
        else if (wallNo == "NWALL_LEFT")
        {
            wallNo = "KAIDANDOOROPEN";
        }
        else if (wallNo == "HOKORAHIKI" && t14open == 0)
        {
            // t14open, which AAAButton_Pass_Open14 sets, picks the opened variant.
            wallNo = "TURUPASS";
        }
        else if (wallNo == "HOKORAHIKI" && t14open == 1)
        {
            wallNo = "TURUPASSOPEN";
        }
        else if (wallNo == "KOTONE")
        {
            wallNo = "MARU";
            Invoke("TUKI_1", 1f);
        }
        // Redraws at the peak, so the new key's position applies before the fade reverses.
        Display();
    }

    /// <summary>
    /// Steps back down from frame 12, so frame 13 shows for only one step.
    /// </summary>
    void FADE_14()
    {
        Fade_Go.GetComponent<Image>().sprite = Fade_Sp[12];
        Invoke("FADE_15", 0.02f);
    }

    void FADE_15()
    {
        Fade_Go.GetComponent<Image>().sprite = Fade_Sp[11];
        Invoke("FADE_16", 0.02f);
    }

    void FADE_16()
    {
        Fade_Go.GetComponent<Image>().sprite = Fade_Sp[10];
        Invoke("FADE_17", 0.02f);
    }

    void FADE_17()
    {
        Fade_Go.GetComponent<Image>().sprite = Fade_Sp[9];
        Invoke("FADE_18", 0.02f);
    }

    void FADE_18()
    {
        Fade_Go.GetComponent<Image>().sprite = Fade_Sp[8];
        Invoke("FADE_19", 0.02f);
    }

    void FADE_19()
    {
        Fade_Go.GetComponent<Image>().sprite = Fade_Sp[7];
        Invoke("FADE_20", 0.02f);
    }

    void FADE_20()
    {
        Fade_Go.GetComponent<Image>().sprite = Fade_Sp[6];
        Invoke("FADE_21", 0.02f);
    }

    void FADE_21()
    {
        Fade_Go.GetComponent<Image>().sprite = Fade_Sp[5];
        Invoke("FADE_22", 0.02f);
    }

    void FADE_22()
    {
        Fade_Go.GetComponent<Image>().sprite = Fade_Sp[4];
        Invoke("FADE_23", 0.02f);
    }

    void FADE_23()
    {
        Fade_Go.GetComponent<Image>().sprite = Fade_Sp[3];
        Invoke("FADE_24", 0.02f);
    }

    void FADE_24()
    {
        Fade_Go.GetComponent<Image>().sprite = Fade_Sp[2];
        Invoke("FADE_25", 0.02f);
    }

    void FADE_25()
    {
        Fade_Go.GetComponent<Image>().sprite = Fade_Sp[1];
        Invoke("FADE_26", 0.02f);
    }

    /// <summary>
    /// Returns to frame 0 and releases NoBack_In, which ends the fade.
    /// </summary>
    void FADE_26()
    {
        Fade_Go.GetComponent<Image>().sprite = Fade_Sp[0];
        NoBack_In = 0;
    }


    /// <summary>
    /// Slow fade started by TUKI_1. It uses 0.1 s steps: 14 frames up to FADE2_13 at about 1.3 s, a
    /// 1 s hold, then 12 frames down to FADE2_26 at about 3.5 s.
    /// </summary>
    public void AAAFADE2_0()
    {
        NoBack_In = 1;
        Fade2_Go.GetComponent<Image>().sprite = Fade2_Sp[0];
        Invoke("FADE2_1", 0.1f);
    }

    /// <summary>
    /// FADE2_1 to FADE2_12 each show the next frame and schedule the next step 0.1 s later.
    /// </summary>
    void FADE2_1()
    {
        Fade2_Go.GetComponent<Image>().sprite = Fade2_Sp[1];
        Invoke("FADE2_2", 0.1f);
    }

    void FADE2_2()
    {
        Fade2_Go.GetComponent<Image>().sprite = Fade2_Sp[2];
        Invoke("FADE2_3", 0.1f);
    }

    void FADE2_3()
    {
        Fade2_Go.GetComponent<Image>().sprite = Fade2_Sp[3];
        Invoke("FADE2_4", 0.1f);
    }

    void FADE2_4()
    {
        Fade2_Go.GetComponent<Image>().sprite = Fade2_Sp[4];
        Invoke("FADE2_5", 0.1f);
    }

    void FADE2_5()
    {
        Fade2_Go.GetComponent<Image>().sprite = Fade2_Sp[5];
        Invoke("FADE2_6", 0.1f);
    }

    void FADE2_6()
    {
        Fade2_Go.GetComponent<Image>().sprite = Fade2_Sp[6];
        Invoke("FADE2_7", 0.1f);
    }

    void FADE2_7()
    {
        Fade2_Go.GetComponent<Image>().sprite = Fade2_Sp[7];
        Invoke("FADE2_8", 0.1f);
    }

    void FADE2_8()
    {
        Fade2_Go.GetComponent<Image>().sprite = Fade2_Sp[8];
        Invoke("FADE2_9", 0.1f);
    }

    void FADE2_9()
    {
        Fade2_Go.GetComponent<Image>().sprite = Fade2_Sp[9];
        Invoke("FADE2_10", 0.1f);
    }

    void FADE2_10()
    {
        Fade2_Go.GetComponent<Image>().sprite = Fade2_Sp[10];
        Invoke("FADE2_11", 0.1f);
    }

    void FADE2_11()
    {
        Fade2_Go.GetComponent<Image>().sprite = Fade2_Sp[11];
        Invoke("FADE2_12", 0.1f);
    }

    void FADE2_12()
    {
        Fade2_Go.GetComponent<Image>().sprite = Fade2_Sp[12];
        Invoke("FADE2_13", 0.1f);
    }

    /// <summary>
    /// The hold before FADE2_14 is 1 s instead of 0.1 s.
    /// </summary>
    void FADE2_13()
    {
        Fade2_Go.GetComponent<Image>().sprite = Fade2_Sp[13];
        Invoke("FADE2_14", 1f);
        // Display runs with an unchanged key, before hare_In changes. The visible switch comes
        // from Update, which on its next frame sees hare_In at 1 and swaps the music and the Tuki
        // objects.
        Display();
        // The only place that sets hare_In to 1. Update saves it as KEY_HARE on the next frame, so
        // it survives reloads.
        hare_In = 1;
    }

    void FADE2_14()
    {
        Fade2_Go.GetComponent<Image>().sprite = Fade2_Sp[12];
        Invoke("FADE2_15", 0.1f);
    }

    void FADE2_15()
    {
        Fade2_Go.GetComponent<Image>().sprite = Fade2_Sp[11];
        Invoke("FADE2_16", 0.1f);
    }

    void FADE2_16()
    {
        Fade2_Go.GetComponent<Image>().sprite = Fade2_Sp[10];
        Invoke("FADE2_17", 0.1f);
    }

    void FADE2_17()
    {
        Fade2_Go.GetComponent<Image>().sprite = Fade2_Sp[9];
        Invoke("FADE2_18", 0.1f);
    }

    void FADE2_18()
    {
        Fade2_Go.GetComponent<Image>().sprite = Fade2_Sp[8];
        Invoke("FADE2_19", 0.1f);
    }

    void FADE2_19()
    {
        Fade2_Go.GetComponent<Image>().sprite = Fade2_Sp[7];
        Invoke("FADE2_20", 0.1f);
    }

    void FADE2_20()
    {
        Fade2_Go.GetComponent<Image>().sprite = Fade2_Sp[6];
        Invoke("FADE2_21", 0.1f);
    }

    void FADE2_21()
    {
        Fade2_Go.GetComponent<Image>().sprite = Fade2_Sp[5];
        Invoke("FADE2_22", 0.1f);
    }

    void FADE2_22()
    {
        Fade2_Go.GetComponent<Image>().sprite = Fade2_Sp[4];
        Invoke("FADE2_23", 0.1f);
    }

    void FADE2_23()
    {
        Fade2_Go.GetComponent<Image>().sprite = Fade2_Sp[3];
        Invoke("FADE2_24", 0.1f);
    }

    void FADE2_24()
    {
        Fade2_Go.GetComponent<Image>().sprite = Fade2_Sp[2];
        Invoke("FADE2_25", 0.1f);
    }

    void FADE2_25()
    {
        Fade2_Go.GetComponent<Image>().sprite = Fade2_Sp[1];
        Invoke("FADE2_26", 0.1f);
    }

    /// <summary>
    /// Clears both NoBack flags, ending the block that AAATukimisyozi started with NoBack2_In.
    /// </summary>
    void FADE2_26()
    {
        Fade2_Go.GetComponent<Image>().sprite = Fade2_Sp[0];
        NoBack_In = 0;
        NoBack2_In = 0;
    }

}
