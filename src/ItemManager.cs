/*
 * Keeps the inventory and puzzle-progress state, persists it through PlayerPrefs, and redraws the
 * inventory bar and scene props from that state every frame. Ten slots each hold up to three
 * successive items (haveItemN, then N+10, then N+20); PushItemNsentaku selects a slot through
 * item_Flame_Set, and the A..._ari methods consume that selection to raise a progress flag, play a
 * sound and clear the selection. Update reads the fields but writes none of them, so any field
 * change, made here or by another component, shows on the next frame. A detail panel shows one
 * sprite per held item, and Push_About_Item_Change advances item-combination steps by comparing
 * that sprite.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Start fetches the AudioSource from this same GameObject, so that component must be present
/// before any method here plays a sound. An object named MoveManager must also exist, because
/// Update reaches its component through conect on every frame.
/// </summary>
public class ItemManager : MonoBehaviour
{
    /// <summary>
    /// Scene props. Update shows or hides most of them every frame from the matching _In flag, so
    /// activating them elsewhere is undone on the next frame. Kugi_Go, Sisi1_Go, Sisi2_Go and
    /// Irori2_Go are not touched by Update; the timed sequences further down toggle them instead.
    /// </summary>
    public GameObject Kugi_Go;
    public GameObject Hasigo1_Go;
    public GameObject Hasigo2_Go;
    public GameObject Hasigo2_Go2;
    public GameObject Hasigo2_Go3;
    public GameObject Sisi1_Go;
    public GameObject Sisi2_Go;
    public GameObject Dango_Go;
    public GameObject Dango2_Go;
    public GameObject Dango3_Go;
    public GameObject Susuki_Go;
    public GameObject Susuki2_Go;
    public GameObject Rakugaki_Go;
    public GameObject Totte_Go;
    public GameObject TotteHiki_Go;
    public GameObject TotteHiki2_Go;
    public GameObject Totte2_Go;
    public GameObject Totte2Hiki_Go;
    public GameObject Totte2Hiki2_Go;
    public GameObject Wine_Go;
    public GameObject WineHiki_Go;
    public GameObject Penti_Go;
    public GameObject PentiHiki_Go;
    public GameObject Fire_Go;
    public GameObject FireHiki_Go;
    public GameObject Fire2_Go;
    public GameObject Fire2Hiki_Go;
    public GameObject Yogore_Go;
    public GameObject YogoreHiki_Go;
    public GameObject Tama_Go;
    public GameObject TamaHiki_Go;
    public GameObject Tama2_Go;
    public GameObject Tama2Hiki_Go;
    public GameObject Tama2Hiki2_Go;
    public GameObject Tama2Hiki3_Go;
    public GameObject Tama3_Go;
    public GameObject Tama3Hiki_Go;
    public GameObject Panel1_Go;
    public GameObject Panel1Hiki_Go;
    public GameObject Panel2_Go;
    public GameObject Panel2Hiki_Go;
    public GameObject Panel3_Go;
    public GameObject Panel3Hiki_Go;
    public GameObject Panel2_1_Go;
    public GameObject Panel2_1Hiki_Go;
    public GameObject Panel2_2_Go;
    public GameObject Panel2_2Hiki_Go;
    public GameObject Panel2_3_Go;
    public GameObject Panel2_3Hiki_Go;
    public GameObject Irori1_Go;
    public GameObject Irori1_Hiki_Go;
    public GameObject Irori2_Go;
    public GameObject Irori2_Hiki_Go;

    /// <summary>
    /// Ten markers, one per inventory slot: entry i belongs to slot i+1. Update indexes 0 to 9
    /// directly on every frame, so the array must keep ten assigned entries.
    /// </summary>
    public GameObject[] Item_Kesi = new GameObject[10];

    /// <summary>
    /// Slot N holds three successive items: haveItemN, haveItem(N+10) and haveItem(N+20). For
    /// example, slot 3 uses haveItem3, haveItem13 and haveItem23. A value of 1 means held. Start
    /// restores only stored 1s, so any other stored value leaves the field at its serialized value.
    /// </summary>
    public int haveItem1;
    public int haveItem2;
    public int haveItem3;
    public int haveItem4;
    public int haveItem5;
    public int haveItem6;
    public int haveItem7;
    public int haveItem8;
    public int haveItem9;
    public int haveItem10;
    public int haveItem11;
    public int haveItem12;
    public int haveItem13;
    public int haveItem14;
    public int haveItem15;
    public int haveItem16;
    public int haveItem17;
    public int haveItem18;
    public int haveItem19;
    public int haveItem20;
    public int haveItem21;
    public int haveItem22;
    public int haveItem23;
    public int haveItem24;
    public int haveItem25;
    public int haveItem26;
    public int haveItem27;
    public int haveItem28;
    public int haveItem29;
    public int haveItem30;

    /// <summary>
    /// Puzzle-progress flags, 0 or 1, each saved under its own KEY_ string by Save and reloaded by
    /// Start. Once a flag is raised, nothing in this class lowers it again except All, and
    /// AHasigo_Miss for hasigo1_In only.
    /// </summary>
    public int tanaopen_In;
    public int tanaopen2_In;
    public int key_In;
    public int key2_In;
    public int candle_In;
    public int fire_In;
    public int fire2_In;
    public int water_In;
    public int water2_In;
    public int yogore_In;
    public int totte_In;
    public int totte2_In;
    public int tama_In;
    public int tama2_In;
    public int tama3_In;
    public int panel1_In;
    public int panel2_In;
    public int panel3_In;
    public int panel2_1_In;
    public int panel2_2_In;
    public int panel2_3_In;
    public int rakugaki_In;
    public int nezi_In;
    public int nezi2_In;
    public int wine_In;
    public int penti_In;
    public int irori1_In;
    public int irori2_In;
    public int dango_In;
    public int susuki_In;
    public int hanma_In;
    public int sisi_In;
    public int hasigo1_In;
    public int hasigo2_In;
    public int kami_In;
    public int kami2_In;
    /// <summary>
    /// Nothing sets or reads this field. The timed sequences below set the field of the same name on
    /// MoveManager, and Push_About_Item_End reads that one.
    /// </summary>
    public int NoBack_In;

    /// <summary>
    /// The currently selected slot, 1 to 10, or 0 for none. PushItemNsentaku writes it and
    /// Flame_Display turns it into a frame position. Each A..._ari method requires one specific
    /// value and resets it to 0 on success, so every use needs a fresh selection.
    /// </summary>
    public int item_Flame_Set;

    /// <summary>
    /// Per-item objects. Each is shown while the matching haveItem field is not 1 and hidden once
    /// it is. Items 20, 21, 22 and 25 show or hide several objects together.
    /// </summary>
    public GameObject Item1_Ari;
    public GameObject Item2_Ari;
    public GameObject Item3_Ari;
    public GameObject Item4_Ari;
    public GameObject Item5_Ari;
    public GameObject Item6_Ari;
    public GameObject Item7_Ari;
    public GameObject Item8_Ari;
    public GameObject Item9_Ari;
    public GameObject Item10_Ari;
    public GameObject Item11_Ari;
    public GameObject Item12_Ari;
    public GameObject Item13_Ari;
    public GameObject Item14_Ari;
    public GameObject Item15_Ari;
    public GameObject Item16_Ari;
    public GameObject Item17_Ari;
    public GameObject Item18_Ari;
    public GameObject Item19_Ari;
    public GameObject Item20_Ari;
    public GameObject Item20_Ari2;
    public GameObject Item21_Ari;
    public GameObject Item21_Ari2;
    public GameObject Item22_Ari;
    public GameObject Item22_Ari2;
    public GameObject Item22_Ari3;
    public GameObject Item22_Ari4;
    public GameObject Item22_Ari5;
    public GameObject Item23_Ari;
    public GameObject Item24_Ari;
    public GameObject Item25_Ari;
    public GameObject Item25_Ari2;
    public GameObject Item26_Ari;
    public GameObject Item27_Ari;
    public GameObject Item28_Ari;
    public GameObject Item29_Ari;
    public GameObject Item30_Ari;

    /// <summary>
    /// Inventory icons for slots 1 to 10. Each needs an Image component. Update assigns its sprite
    /// every frame, and PushItemNsentaku reads that sprite back to decide whether the slot can be
    /// selected.
    /// </summary>
    public GameObject Item1_Icon;
    public GameObject Item2_Icon;
    public GameObject Item3_Icon;
    public GameObject Item4_Icon;
    public GameObject Item5_Icon;
    public GameObject Item6_Icon;
    public GameObject Item7_Icon;
    public GameObject Item8_Icon;
    public GameObject Item9_Icon;
    public GameObject Item10_Icon;

    /// <summary>
    /// Per-slot icon sprites. Index 0 is the empty slot, and 1 to 3 are the first, second and third
    /// item. Index 4 replaces one of those where Update checks an extra flag; slots 1, 3, 4, 5 and
    /// 10 use it. Index 0 must be a separate sprite asset, because selection compares against it by
    /// reference.
    /// </summary>
    public Sprite[] item1 = new Sprite[5];
    public Sprite[] item2 = new Sprite[5];
    public Sprite[] item3 = new Sprite[5];
    public Sprite[] item4 = new Sprite[5];
    public Sprite[] item5 = new Sprite[5];
    public Sprite[] item6 = new Sprite[5];
    public Sprite[] item7 = new Sprite[5];
    public Sprite[] item8 = new Sprite[5];
    public Sprite[] item9 = new Sprite[5];
    public Sprite[] item10 = new Sprite[5];

    /// <summary>
    /// Item_Flame is the selection frame that Flame_Display moves. Item_Panel is the detail panel:
    /// it is placed at (0, 40) to open and at (-500, 0) to close.
    /// </summary>
    public GameObject Item_Flame;
    public GameObject Item_Panel;

    /// <summary>
    /// About_Item shows the detail sprite. About_Item_Modori is shown and hidden together with the
    /// panel.
    /// </summary>
    public GameObject About_Item;
    public GameObject About_Item_Modori;
    /// <summary>
    /// Detail sprites. Entries 1 to 30 follow the item numbers. Entries 32, 33, 37, 38 and 39
    /// replace 24, 10, 21, 3 and 15 once a flag is raised, and 36, 35 and 34 are the steps shown
    /// after 37 in Push_About_Item_Change. That method compares these entries by reference, so the
    /// entries it tells apart must be different sprite assets.
    /// </summary>
    public Sprite[] about_Item = new Sprite[40];

    /// <summary>
    /// Assigned in Start by name lookup. Through conect this class reads MoveManager's t7open,
    /// t16open and door, and reads and writes its NoBack_In.
    /// </summary>
    public GameObject conect;
    public GameObject conect2;
    public GameObject conect3;

    /// <summary>
    /// Clips played with PlayOneShot. ItemGet plays on every successful Push_ItemNGet and at the
    /// end of the DANGO_1 and KUGI_1 sequences.
    /// </summary>
    public AudioClip ItemGet;
    public AudioClip unlock;
    public AudioClip open;
    public AudioClip push1;
    public AudioClip push2;
    public AudioClip fire_Oto;
    public AudioClip water_Oto;
    public AudioClip water2_Oto;
    public AudioClip tuti_Oto;
    public AudioClip Enpitu_Oto;
    public AudioClip yogore_Oto;
    public AudioClip wine_Oto;
    public AudioClip sisi_Oto;
    public AudioClip book_Oto;
    private AudioSource audioSource;

    /// <summary>
    /// Resets all thirty inventory fields and every progress flag except NoBack_In to 0, then saves
    /// at once so the reset survives a restart. item_Flame_Set and the scene objects are left as
    /// they are; Update redraws icons, markers and props from the zeroed fields on the next frame.
    /// </summary>
    public void All()
    {
        haveItem1 = 0;
        haveItem2 = 0;
        haveItem3 = 0;
        haveItem4 = 0;
        haveItem5 = 0;
        haveItem6 = 0;
        haveItem7 = 0;
        haveItem8 = 0;
        haveItem9 = 0;
        haveItem10 = 0;
        haveItem11 = 0;
        haveItem12 = 0;
        haveItem13 = 0;
        haveItem14 = 0;
        haveItem15 = 0;
        haveItem16 = 0;
        haveItem17 = 0;
        haveItem18 = 0;
        haveItem19 = 0;
        haveItem20 = 0;
        haveItem21 = 0;
        haveItem22 = 0;
        haveItem23 = 0;
        haveItem24 = 0;
        haveItem25 = 0;
        haveItem26 = 0;
        haveItem27 = 0;
        haveItem28 = 0;
        haveItem29 = 0;
        haveItem30 = 0;
        tanaopen_In = 0;
        tanaopen2_In = 0;
        key_In = 0;
        key2_In = 0;
        fire_In = 0;
        fire2_In = 0;
        water_In = 0;
        water2_In = 0;
        yogore_In = 0;
        totte_In = 0;
        totte2_In = 0;
        candle_In = 0;
        tama_In = 0;
        tama2_In = 0;
        tama3_In = 0;
        panel1_In = 0;
        panel2_In = 0;
        panel3_In = 0;
        panel2_1_In = 0;
        panel2_2_In = 0;
        panel2_3_In = 0;
        rakugaki_In = 0;
        nezi_In = 0;
        nezi2_In = 0;
        wine_In = 0;
        penti_In = 0;
        irori1_In = 0;
        irori2_In = 0;
        dango_In = 0;
        susuki_In = 0;
        hanma_In = 0;
        sisi_In = 0;
        hasigo1_In = 0;
        hasigo2_In = 0;
        kami_In = 0;
        kami2_In = 0;
        Save();
    }
    // Start is called before the first frame update
    void Start()
    {
        // Each key is read with a default of 0 and copied only when it equals 1. A missing key or
        // any other stored value leaves the field at its serialized value. For example, a stored
        // KEY_HAVEITEM1 of 2 does not bring haveItem1 back as 2.
        int key_have_item1 = PlayerPrefs.GetInt("KEY_HAVEITEM1", 0);
        if (key_have_item1 == 1)
            haveItem1 = 1;
        int key_have_item2 = PlayerPrefs.GetInt("KEY_HAVEITEM2", 0);
        if (key_have_item2 == 1)
            haveItem2 = 1;
        int key_have_item3 = PlayerPrefs.GetInt("KEY_HAVEITEM3", 0);
        if (key_have_item3 == 1)
            haveItem3 = 1;
        int key_have_item4 = PlayerPrefs.GetInt("KEY_HAVEITEM4", 0);
        if (key_have_item4 == 1)
            haveItem4 = 1;
        int key_have_item5 = PlayerPrefs.GetInt("KEY_HAVEITEM5", 0);
        if (key_have_item5 == 1)
            haveItem5 = 1;
        int key_have_item6 = PlayerPrefs.GetInt("KEY_HAVEITEM6", 0);
        if (key_have_item6 == 1)
            haveItem6 = 1;
        int key_have_item7 = PlayerPrefs.GetInt("KEY_HAVEITEM7", 0);
        if (key_have_item7 == 1)
            haveItem7 = 1;
        int key_have_item8 = PlayerPrefs.GetInt("KEY_HAVEITEM8", 0);
        if (key_have_item8 == 1)
            haveItem8 = 1;
        int key_have_item9 = PlayerPrefs.GetInt("KEY_HAVEITEM9", 0);
        if (key_have_item9 == 1)
            haveItem9 = 1;
        int key_have_item10 = PlayerPrefs.GetInt("KEY_HAVEITEM10", 0);
        if (key_have_item10 == 1)
            haveItem10 = 1;
        int key_have_item11 = PlayerPrefs.GetInt("KEY_HAVEITEM11", 0);
        if (key_have_item11 == 1)
            haveItem11 = 1;
        int key_have_item12 = PlayerPrefs.GetInt("KEY_HAVEITEM12", 0);
        if (key_have_item12 == 1)
            haveItem12 = 1;
        int key_have_item13 = PlayerPrefs.GetInt("KEY_HAVEITEM13", 0);
        if (key_have_item13 == 1)
            haveItem13 = 1;
        int key_have_item14 = PlayerPrefs.GetInt("KEY_HAVEITEM14", 0);
        if (key_have_item14 == 1)
            haveItem14 = 1;
        int key_have_item15 = PlayerPrefs.GetInt("KEY_HAVEITEM15", 0);
        if (key_have_item15 == 1)
            haveItem15 = 1;
        int key_have_item16 = PlayerPrefs.GetInt("KEY_HAVEITEM16", 0);
        if (key_have_item16 == 1)
            haveItem16 = 1;
        int key_have_item17 = PlayerPrefs.GetInt("KEY_HAVEITEM17", 0);
        if (key_have_item17 == 1)
            haveItem17 = 1;
        int key_have_item18 = PlayerPrefs.GetInt("KEY_HAVEITEM18", 0);
        if (key_have_item18 == 1)
            haveItem18 = 1;
        int key_have_item19 = PlayerPrefs.GetInt("KEY_HAVEITEM19", 0);
        if (key_have_item19 == 1)
            haveItem19 = 1;
        int key_have_item20 = PlayerPrefs.GetInt("KEY_HAVEITEM20", 0);
        if (key_have_item20 == 1)
            haveItem20 = 1;
        int key_have_item21 = PlayerPrefs.GetInt("KEY_HAVEITEM21", 0);
        if (key_have_item21 == 1)
            haveItem21 = 1;
        int key_have_item22 = PlayerPrefs.GetInt("KEY_HAVEITEM22", 0);
        if (key_have_item22 == 1)
            haveItem22 = 1;
        int key_have_item23 = PlayerPrefs.GetInt("KEY_HAVEITEM23", 0);
        if (key_have_item23 == 1)
            haveItem23 = 1;
        int key_have_item24 = PlayerPrefs.GetInt("KEY_HAVEITEM24", 0);
        if (key_have_item24 == 1)
            haveItem24 = 1;
        int key_have_item25 = PlayerPrefs.GetInt("KEY_HAVEITEM25", 0);
        if (key_have_item25 == 1)
            haveItem25 = 1;
        int key_have_item26 = PlayerPrefs.GetInt("KEY_HAVEITEM26", 0);
        if (key_have_item26 == 1)
            haveItem26 = 1;
        int key_have_item27 = PlayerPrefs.GetInt("KEY_HAVEITEM27", 0);
        if (key_have_item27 == 1)
            haveItem27 = 1;
        int key_have_item28 = PlayerPrefs.GetInt("KEY_HAVEITEM28", 0);
        if (key_have_item28 == 1)
            haveItem28 = 1;
        int key_have_item29 = PlayerPrefs.GetInt("KEY_HAVEITEM29", 0);
        if (key_have_item29 == 1)
            haveItem29 = 1;
        int key_have_item30 = PlayerPrefs.GetInt("KEY_HAVEITEM30", 0);
        if (key_have_item30 == 1)
            haveItem30 = 1;

        // Progress flags follow the same load rule: a flag is raised only when its stored value is
        // exactly 1, and it is never lowered here.
        int key_tanaopen = PlayerPrefs.GetInt("KEY_TANAOPEN", 0);
        if (key_tanaopen == 1)
            tanaopen_In = 1;
        int key_tanaopen2 = PlayerPrefs.GetInt("KEY_TANAOPEN2", 0);
        if (key_tanaopen2 == 1)
            tanaopen2_In = 1;
        int key_key = PlayerPrefs.GetInt("KEY_KEY", 0);
        if (key_key == 1)
            key_In = 1;
        int key_key2 = PlayerPrefs.GetInt("KEY_KEY2", 0);
        if (key_key2 == 1)
            key2_In = 1;
        int key_fire = PlayerPrefs.GetInt("KEY_FIRE", 0);
        if (key_fire == 1)
            fire_In = 1;
        int key_fire2 = PlayerPrefs.GetInt("KEY_FIRE2", 0);
        if (key_fire2 == 1)
            fire2_In = 1;
        int key_water = PlayerPrefs.GetInt("KEY_WATER", 0);
        if (key_water == 1)
            water_In = 1;
        int key_water2 = PlayerPrefs.GetInt("KEY_WATER2", 0);
        if (key_water2 == 1)
            water2_In = 1;
        int key_yogore = PlayerPrefs.GetInt("KEY_YOGORE", 0);
        if (key_yogore == 1)
            yogore_In = 1;
        int key_totte = PlayerPrefs.GetInt("KEY_TOTTE", 0);
        if (key_totte == 1)
            totte_In = 1;
        int key_totte2 = PlayerPrefs.GetInt("KEY_TOTTE2", 0);
        if (key_totte2 == 1)
            totte2_In = 1;
        int key_candle = PlayerPrefs.GetInt("KEY_CANDLE", 0);
        if (key_candle == 1)
            candle_In = 1;
        int key_tama = PlayerPrefs.GetInt("KEY_TAMA", 0);
        if (key_tama == 1)
            tama_In = 1;
        int key_tama2 = PlayerPrefs.GetInt("KEY_TAMA2", 0);
        if (key_tama2 == 1)
            tama2_In = 1;
        int key_tama3 = PlayerPrefs.GetInt("KEY_TAMA3", 0);
        if (key_tama3 == 1)
            tama3_In = 1;
        int key_panel1 = PlayerPrefs.GetInt("KEY_PANEL1", 0);
        if (key_panel1 == 1)
            panel1_In = 1;
        int key_panel2 = PlayerPrefs.GetInt("KEY_PANEL2", 0);
        if (key_panel2 == 1)
            panel2_In = 1;
        int key_panel3 = PlayerPrefs.GetInt("KEY_PANEL3", 0);
        if (key_panel3 == 1)
            panel3_In = 1;
        int key_panel2_1 = PlayerPrefs.GetInt("KEY_PANEL2_1", 0);
        if (key_panel2_1 == 1)
            panel2_1_In = 1;
        int key_panel2_2 = PlayerPrefs.GetInt("KEY_PANEL2_2", 0);
        if (key_panel2_2 == 1)
            panel2_2_In = 1;
        int key_panel2_3 = PlayerPrefs.GetInt("KEY_PANEL2_3", 0);
        if (key_panel2_3 == 1)
            panel2_3_In = 1;
        int key_rakugaki = PlayerPrefs.GetInt("KEY_RAKUGAKI", 0);
        if (key_rakugaki == 1)
            rakugaki_In = 1;
        int key_nezi = PlayerPrefs.GetInt("KEY_NEZI", 0);
        if (key_nezi == 1)
            nezi_In = 1;
        int key_nezi2 = PlayerPrefs.GetInt("KEY_NEZI2", 0);
        if (key_nezi2 == 1)
            nezi2_In = 1;
        int key_wine = PlayerPrefs.GetInt("KEY_WINE", 0);
        if (key_wine == 1)
            wine_In = 1;
        int key_penti = PlayerPrefs.GetInt("KEY_PENTI", 0);
        if (key_penti == 1)
            penti_In = 1;
        int key_irori1 = PlayerPrefs.GetInt("KEY_IRORI1", 0);
        if (key_irori1 == 1)
            irori1_In = 1;
        int key_irori2 = PlayerPrefs.GetInt("KEY_IRORI2", 0);
        if (key_irori2 == 1)
            irori2_In = 1;
        int key_dango = PlayerPrefs.GetInt("KEY_DANGO", 0);
        if (key_dango == 1)
            dango_In = 1;
        int key_susuki = PlayerPrefs.GetInt("KEY_SUSUKI", 0);
        if (key_susuki == 1)
            susuki_In = 1;
        int key_hanma = PlayerPrefs.GetInt("KEY_HANMA", 0);
        if (key_hanma == 1)
            hanma_In = 1;
        int key_sisi = PlayerPrefs.GetInt("KEY_SISI", 0);
        if (key_sisi == 1)
            sisi_In = 1;
        int key_hasigo1 = PlayerPrefs.GetInt("KEY_HASIGO1", 0);
        if (key_hasigo1 == 1)
            hasigo1_In = 1;
        int key_hasigo2 = PlayerPrefs.GetInt("KEY_HASIGO2", 0);
        if (key_hasigo2 == 1)
            hasigo2_In = 1;
        int key_kami = PlayerPrefs.GetInt("KEY_KAMI", 0);
        if (key_kami == 1)
            kami_In = 1;
        int key_kami2 = PlayerPrefs.GetInt("KEY_KAMI2", 0);
        if (key_kami2 == 1)
            kami2_In = 1;

        // No slot is selected after loading. Flame_Display is not called here, so the frame stays
        // where the scene placed it until the first selection.
        item_Flame_Set = 0;
        // Every sound this class plays goes through this source.
        audioSource = gameObject.GetComponent<AudioSource>();

        // The lookups are made once. Update calls GetComponent<MoveManager>() on conect every
        // frame, so an object with this name that carries that component must be in the scene when
        // Start runs.
        conect = GameObject.Find("MoveManager");
        conect2 = GameObject.Find("ButtonPassManager");
        conect3 = GameObject.Find("SikakeManager");
    }

    // Update is called once per frame
    void Update()
    {
        // Each slot's marker follows three ordered stages, one per item tier, and the first
        // matching branch wins. For slot 1 the stages are: no second item and fire_In; second item
        // without the third and totte_In; third item together with haveItem24. Any other
        // combination hides it. For example, haveItem11 = 1, haveItem21 = 0 and totte_In = 1 fail
        // the first test and pass the second, so the marker shows.
        if (haveItem11 == 0 && fire_In == 1)
        {
            Item_Kesi[0].SetActive(true);
        }
        else if (haveItem11 == 1 && haveItem21 == 0 && totte_In == 1)
        {
            Item_Kesi[0].SetActive(true);
        }
        else if (haveItem21 == 1 && haveItem24 == 1)
        {
            Item_Kesi[0].SetActive(true);
        }
        else
        {
            Item_Kesi[0].SetActive(false);
        }
        // Slot 2 follows the same pattern, keyed to key_In, then totte2_In, then hasigo1_In.
        if (haveItem12 == 0 && key_In == 1)
        {
            Item_Kesi[1].SetActive(true);
        }
        else if (haveItem12 == 1 && haveItem22 == 0 && totte2_In == 1)
        {
            Item_Kesi[1].SetActive(true);
        }
        else if (haveItem22 == 1 && hasigo1_In == 1)
        {
            Item_Kesi[1].SetActive(true);
        }
        else
        {
            Item_Kesi[1].SetActive(false);
        }
        // Slot 3's first and last stages read MoveManager's t7open and t16open through conect. The
        // middle stage waits for dango_In.
        if (haveItem13 == 0 && conect.GetComponent<MoveManager>().t7open == 1)
        {
            Item_Kesi[2].SetActive(true);
        }
        else if(haveItem13 == 1 && haveItem23 == 0 && dango_In == 1)
        {
            Item_Kesi[2].SetActive(true);
        }
        else if (haveItem23 == 1 && conect.GetComponent<MoveManager>().t16open == 1)
        {
            Item_Kesi[2].SetActive(true);
        }
        else
        {
            Item_Kesi[2].SetActive(false);
        }
        // Slot 4 uses tama_In, then susuki_In, then MoveManager's t16open once haveItem24 is held.
        if (haveItem14 == 0 && tama_In == 1)
        {
            Item_Kesi[3].SetActive(true);
        }
        else if (haveItem14 == 1 && haveItem24 == 0 && susuki_In == 1)
        {
            Item_Kesi[3].SetActive(true);
        }
        else if (haveItem24 == 1 && conect.GetComponent<MoveManager>().t16open == 1)
        {
            Item_Kesi[3].SetActive(true);
        }
        else
        {
            Item_Kesi[3].SetActive(false);
        }
        // Slot 5 uses irori1_In, then hasigo2_In, then MoveManager's door value.
        if (haveItem15 == 0 && irori1_In == 1)
        {
            Item_Kesi[4].SetActive(true);
        }
        else if (haveItem15 == 1 && haveItem25 == 0 && hasigo2_In == 1)
        {
            Item_Kesi[4].SetActive(true);
        }
        else if (haveItem25 == 1 && conect.GetComponent<MoveManager>().door == 1)
        {
            Item_Kesi[4].SetActive(true);
        }
        else
        {
            Item_Kesi[4].SetActive(false);
        }
        // For slots 6 to 10, the last stage needs haveItem1 to equal 2. Within this class
        // haveItem1 is only ever set to 0 or 1, so that stage is reached only if another component
        // writes 2 into the public field.
        if (haveItem16 == 0 && key2_In == 1)
        {
            Item_Kesi[5].SetActive(true);
        }
        else if (haveItem16 == 1 && haveItem26 == 0 && hasigo2_In == 1)
        {
            Item_Kesi[5].SetActive(true);
        }
        else if (haveItem26 == 1 && haveItem1 == 2)
        {
            Item_Kesi[5].SetActive(true);
        }
        else
        {
            Item_Kesi[5].SetActive(false);
        }
        // Slot 7 uses panel1_In, then hanma_In, then the haveItem1 == 2 stage.
        if (haveItem17 == 0 && panel1_In == 1)
        {
            Item_Kesi[6].SetActive(true);
        }
        else if (haveItem17 == 1 && haveItem27 == 0 && hanma_In == 1)
        {
            Item_Kesi[6].SetActive(true);
        }
        else if (haveItem27 == 1 && haveItem1 == 2)
        {
            Item_Kesi[6].SetActive(true);
        }
        else
        {
            Item_Kesi[6].SetActive(false);
        }
        // Slot 8 uses panel2_In, then tama2_In.
        if (haveItem18 == 0 && panel2_In == 1)
        {
            Item_Kesi[7].SetActive(true);
        }
        else if (haveItem18 == 1 && haveItem28 == 0 && tama2_In == 1)
        {
            Item_Kesi[7].SetActive(true);
        }
        else if (haveItem28 == 1 && haveItem1 == 2)
        {
            Item_Kesi[7].SetActive(true);
        }
        else
        {
            Item_Kesi[7].SetActive(false);
        }
        // Slot 9 uses sisi_In, then tama3_In.
        if (haveItem19 == 0 && sisi_In == 1)
        {
            Item_Kesi[8].SetActive(true);
        }
        else if (haveItem19 == 1 && haveItem29 == 0 && tama3_In == 1)
        {
            Item_Kesi[8].SetActive(true);
        }
        else if (haveItem29 == 1 && haveItem1 == 2)
        {
            Item_Kesi[8].SetActive(true);
        }
        else
        {
            Item_Kesi[8].SetActive(false);
        }
        // Slot 10's first two stages depend on slot 1's items instead of a flag: haveItem11 while
        // item 20 is missing, then haveItem21 while item 30 is missing.
        if (haveItem20 == 0 && haveItem11 == 1)
        {
            Item_Kesi[9].SetActive(true);
        }
        else if (haveItem20 == 1 && haveItem30 == 0 && haveItem21 == 1)
        {
            Item_Kesi[9].SetActive(true);
        }
        else if (haveItem30 == 1 && haveItem1 == 2)
        {
            Item_Kesi[9].SetActive(true);
        }
        else
        {
            Item_Kesi[9].SetActive(false);
        }

        // Icons are drawn in four passes: empty, first item, second item and third item. A later
        // pass overwrites an earlier one in the same frame, so the highest tier held wins. This
        // empty pass applies only when all three items of the slot are 0.
        if (haveItem1 == 0 && haveItem11 == 0 && haveItem21 == 0)
        {
            Item1_Icon.GetComponent<Image>().sprite = item1[0];
        }
        if (haveItem2 == 0 && haveItem12 == 0 && haveItem22 == 0)
        {
            Item2_Icon.GetComponent<Image>().sprite = item2[0];
        }
        if (haveItem3 == 0 && haveItem13 == 0 && haveItem23 == 0)
        {
            Item3_Icon.GetComponent<Image>().sprite = item3[0];
        }
        if (haveItem4 == 0 && haveItem14 == 0 && haveItem24 == 0)
        {
            Item4_Icon.GetComponent<Image>().sprite = item4[0];
        }
        if (haveItem5 == 0 && haveItem15 == 0 && haveItem25 == 0)
        {
            Item5_Icon.GetComponent<Image>().sprite = item5[0];
        }
        if (haveItem6 == 0 && haveItem16 == 0 && haveItem26 == 0)
        {
            Item6_Icon.GetComponent<Image>().sprite = item6[0];
        }
        if (haveItem7 == 0 && haveItem17 == 0 && haveItem27 == 0)
        {
            Item7_Icon.GetComponent<Image>().sprite = item7[0];
        }
        if (haveItem8 == 0 && haveItem18 == 0 && haveItem28 == 0)
        {
            Item8_Icon.GetComponent<Image>().sprite = item8[0];
        }
        if (haveItem9 == 0 && haveItem19 == 0 && haveItem29 == 0)
        {
            Item9_Icon.GetComponent<Image>().sprite = item9[0];
        }
        if (haveItem10 == 0 && haveItem20 == 0 && haveItem30 == 0)
        {
            Item10_Icon.GetComponent<Image>().sprite = item10[0];
        }

        // The first-item pass needs the first item and not the second. Slots 3 and 10 switch to
        // sprite index 4 once irori2_In or kami_In is set.
        if (haveItem1 == 1 && haveItem11 == 0)
        {
            Item1_Icon.GetComponent<Image>().sprite = item1[1];
        }
        if (haveItem2 == 1 && haveItem12 == 0)
        {
            Item2_Icon.GetComponent<Image>().sprite = item2[1];
        }
        if (haveItem3 == 1 && haveItem13 == 0 && irori2_In == 0)
        {
            Item3_Icon.GetComponent<Image>().sprite = item3[1];
        }
        else if (haveItem3 == 1 && haveItem13 == 0 && irori2_In == 1)
        {
            Item3_Icon.GetComponent<Image>().sprite = item3[4];
        }
        if (haveItem4 == 1 && haveItem14 == 0)
        {
            Item4_Icon.GetComponent<Image>().sprite = item4[1];
        }
        if (haveItem5 == 1 && haveItem15 == 0)
        {
            Item5_Icon.GetComponent<Image>().sprite = item5[1];
        }
        if (haveItem6 == 1 && haveItem16 == 0)
        {
            Item6_Icon.GetComponent<Image>().sprite = item6[1];
        }
        if (haveItem7 == 1 && haveItem17 == 0)
        {
            Item7_Icon.GetComponent<Image>().sprite = item7[1];
        }
        if (haveItem8 == 1 && haveItem18 == 0)
        {
            Item8_Icon.GetComponent<Image>().sprite = item8[1];
        }
        if (haveItem9 == 1 && haveItem19 == 0)
        {
            Item9_Icon.GetComponent<Image>().sprite = item9[1];
        }
        if (haveItem10 == 1 && haveItem20 == 0 && kami_In == 0)
        {
            Item10_Icon.GetComponent<Image>().sprite = item10[1];
        }
        else if (haveItem10 == 1 && haveItem20 == 0 && kami_In == 1)
        {
            Item10_Icon.GetComponent<Image>().sprite = item10[4];
        }

        // The second-item pass overwrites the first. Slot 5 uses index 4 once hanma_In is set.
        if (haveItem11 == 1 && haveItem21 == 0)
        {
            Item1_Icon.GetComponent<Image>().sprite = item1[2];
        }
        if (haveItem12 == 1 && haveItem22 == 0)
        {
            Item2_Icon.GetComponent<Image>().sprite = item2[2];
        }
        if (haveItem13 == 1 && haveItem23 == 0)
        {
            Item3_Icon.GetComponent<Image>().sprite = item3[2];
        }
        if (haveItem14 == 1 && haveItem24 == 0)
        {
            Item4_Icon.GetComponent<Image>().sprite = item4[2];
        }
        if (haveItem15 == 1 && haveItem25 == 0 && hanma_In == 0)
        {
            Item5_Icon.GetComponent<Image>().sprite = item5[2];
        }
        else if (haveItem15 == 1 && haveItem25 == 0 && hanma_In == 1)
        {
            Item5_Icon.GetComponent<Image>().sprite = item5[4];
        }
        if (haveItem16 == 1 && haveItem26 == 0)
        {
            Item6_Icon.GetComponent<Image>().sprite = item6[2];
        }
        if (haveItem17 == 1 && haveItem27 == 0)
        {
            Item7_Icon.GetComponent<Image>().sprite = item7[2];
        }
        if (haveItem18 == 1 && haveItem28 == 0)
        {
            Item8_Icon.GetComponent<Image>().sprite = item8[2];
        }
        if (haveItem19 == 1 && haveItem29 == 0)
        {
            Item9_Icon.GetComponent<Image>().sprite = item9[2];
        }
        if (haveItem20 == 1 && haveItem30 == 0)
        {
            Item10_Icon.GetComponent<Image>().sprite = item10[2];
        }

        // The third-item pass runs last, so it wins. For example, with haveItem1 = 1, haveItem11 =
        // 0, haveItem21 = 1 and tama3_In = 0, the first pass sets item1[1], the second skips, and
        // this one replaces it with item1[3]. Slots 1 and 4 use index 4 after tama3_In or
        // kami2_In. If haveItem1 is 2 and the other two are 0, no pass matches and the icon keeps
        // its last sprite.
        if (haveItem21 == 1 && tama3_In == 0)
        {
            Item1_Icon.GetComponent<Image>().sprite = item1[3];
        }
        else if (haveItem21 == 1 && tama3_In == 1)
        {
            Item1_Icon.GetComponent<Image>().sprite = item1[4];
        }
        if (haveItem22 == 1)
        {
            Item2_Icon.GetComponent<Image>().sprite = item2[3];
        }
        if (haveItem23 == 1)
        {
            Item3_Icon.GetComponent<Image>().sprite = item3[3];
        }
        if (haveItem24 == 1 && kami2_In == 0)
        {
            Item4_Icon.GetComponent<Image>().sprite = item4[3];
        }
        else if (haveItem24 == 1 && kami2_In == 1)
        {
            Item4_Icon.GetComponent<Image>().sprite = item4[4];
        }
        if (haveItem25 == 1)
        {
            Item5_Icon.GetComponent<Image>().sprite = item5[3];
        }
        if (haveItem26 == 1)
        {
            Item6_Icon.GetComponent<Image>().sprite = item6[3];
        }
        if (haveItem27 == 1)
        {
            Item7_Icon.GetComponent<Image>().sprite = item7[3];
        }
        if (haveItem28 == 1)
        {
            Item8_Icon.GetComponent<Image>().sprite = item8[3];
        }
        if (haveItem29 == 1)
        {
            Item9_Icon.GetComponent<Image>().sprite = item9[3];
        }
        if (haveItem30 == 1)
        {
            Item10_Icon.GetComponent<Image>().sprite = item10[3];
        }

        // Each pickup object is visible exactly while its haveItem field is anything but 1, so a
        // value of 2 keeps it showing.
        if (haveItem1 == 1)
        {
            Item1_Ari.SetActive(false);
        }
        else
        {
            Item1_Ari.SetActive(true);
        }
        if (haveItem2 == 1)
        {
            Item2_Ari.SetActive(false);
        }
        else
        {
            Item2_Ari.SetActive(true);
        }
        if (haveItem3 == 1)
        {
            Item3_Ari.SetActive(false);
        }
        else
        {
            Item3_Ari.SetActive(true);
        }
        if (haveItem4 == 1)
        {
            Item4_Ari.SetActive(false);
        }
        else
        {
            Item4_Ari.SetActive(true);
        }
        if (haveItem5 == 1)
        {
            Item5_Ari.SetActive(false);
        }
        else
        {
            Item5_Ari.SetActive(true);
        }
        if (haveItem6 == 1)
        {
            Item6_Ari.SetActive(false);
        }
        else
        {
            Item6_Ari.SetActive(true);
        }
        if (haveItem7 == 1)
        {
            Item7_Ari.SetActive(false);
        }
        else
        {
            Item7_Ari.SetActive(true);
        }
        if (haveItem8 == 1)
        {
            Item8_Ari.SetActive(false);
        }
        else
        {
            Item8_Ari.SetActive(true);
        }
        if (haveItem9 == 1)
        {
            Item9_Ari.SetActive(false);
        }
        else
        {
            Item9_Ari.SetActive(true);
        }
        if (haveItem10 == 1)
        {
            Item10_Ari.SetActive(false);
        }
        else
        {
            Item10_Ari.SetActive(true);
        }
        if (haveItem11 == 1)
        {
            Item11_Ari.SetActive(false);
        }
        else
        {
            Item11_Ari.SetActive(true);
        }
        if (haveItem12 == 1)
        {
            Item12_Ari.SetActive(false);
        }
        else
        {
            Item12_Ari.SetActive(true);
        }
        if (haveItem13 == 1)
        {
            Item13_Ari.SetActive(false);
        }
        else
        {
            Item13_Ari.SetActive(true);
        }
        if (haveItem14 == 1)
        {
            Item14_Ari.SetActive(false);
        }
        else
        {
            Item14_Ari.SetActive(true);
        }
        if (haveItem15 == 1)
        {
            Item15_Ari.SetActive(false);
        }
        else
        {
            Item15_Ari.SetActive(true);
        }
        if (haveItem16 == 1)
        {
            Item16_Ari.SetActive(false);
        }
        else
        {
            Item16_Ari.SetActive(true);
        }
        if (haveItem17 == 1)
        {
            Item17_Ari.SetActive(false);
        }
        else
        {
            Item17_Ari.SetActive(true);
        }
        if (haveItem18 == 1)
        {
            Item18_Ari.SetActive(false);
        }
        else
        {
            Item18_Ari.SetActive(true);
        }
        // Item 19's object also stays hidden until sisi_In is set; SISI_1 is what raises it.
        if (haveItem19 == 1 || sisi_In == 0)
        {
            Item19_Ari.SetActive(false);
        }
        else
        {
            Item19_Ari.SetActive(true);
        }
        if (haveItem20 == 1)
        {
            Item20_Ari.SetActive(false);
            Item20_Ari2.SetActive(false);
        }
        else
        {
            Item20_Ari.SetActive(true);
            Item20_Ari2.SetActive(true);
        }
        if (haveItem21 == 1)
        {
            Item21_Ari.SetActive(false);
            Item21_Ari2.SetActive(false);
        }
        else
        {
            Item21_Ari.SetActive(true);
            Item21_Ari2.SetActive(true);
        }
        if (haveItem22 == 1)
        {
            Item22_Ari.SetActive(false);
            Item22_Ari2.SetActive(false);
            Item22_Ari3.SetActive(false);
            Item22_Ari4.SetActive(false);
            Item22_Ari5.SetActive(false);
        }
        else
        {
            Item22_Ari.SetActive(true);
            Item22_Ari2.SetActive(true);
            Item22_Ari3.SetActive(true);
            Item22_Ari4.SetActive(true);
            Item22_Ari5.SetActive(true);
        }
        if (haveItem23 == 1)
        {
            Item23_Ari.SetActive(false);
        }
        else
        {
            Item23_Ari.SetActive(true);
        }
        if (haveItem24 == 1)
        {
            Item24_Ari.SetActive(false);
        }
        else
        {
            Item24_Ari.SetActive(true);
        }
        if (haveItem25 == 1)
        {
            Item25_Ari.SetActive(false);
            Item25_Ari2.SetActive(false);
        }
        else
        {
            Item25_Ari.SetActive(true);
            Item25_Ari2.SetActive(true);
        }
        if (haveItem26 == 1)
        {
            Item26_Ari.SetActive(false);
        }
        else
        {
            Item26_Ari.SetActive(true);
        }
        if (haveItem27 == 1)
        {
            Item27_Ari.SetActive(false);
        }
        else
        {
            Item27_Ari.SetActive(true);
        }
        if (haveItem28 == 1)
        {
            Item28_Ari.SetActive(false);
        }
        else
        {
            Item28_Ari.SetActive(true);
        }
        if (haveItem29 == 1)
        {
            Item29_Ari.SetActive(false);
        }
        else
        {
            Item29_Ari.SetActive(true);
        }
        if (haveItem30 == 1)
        {
            Item30_Ari.SetActive(false);
        }
        else
        {
            Item30_Ari.SetActive(true);
        }

        // Prop visibility mirrors the progress flags, one flag per prop group, and is re-evaluated
        // every frame.
        if(rakugaki_In == 1)
        {
            Rakugaki_Go.SetActive(true);
        }
        else
        {
            Rakugaki_Go.SetActive(false);
        }
        if (totte_In == 1)
        {
            Totte_Go.SetActive(true);
            TotteHiki_Go.SetActive(true);
            TotteHiki2_Go.SetActive(true);
        }
        else
        {
            Totte_Go.SetActive(false);
            TotteHiki_Go.SetActive(false);
            TotteHiki2_Go.SetActive(false);
        }
        if (totte2_In == 1)
        {
            Totte2_Go.SetActive(true);
            Totte2Hiki_Go.SetActive(true);
            Totte2Hiki2_Go.SetActive(true);
        }
        else
        {
            Totte2_Go.SetActive(false);
            Totte2Hiki_Go.SetActive(false);
            Totte2Hiki2_Go.SetActive(false);
        }
        if (wine_In == 1)
        {
            Wine_Go.SetActive(true);
            WineHiki_Go.SetActive(true);
        }
        else
        {
            Wine_Go.SetActive(false);
            WineHiki_Go.SetActive(false);
        }
        if (penti_In == 1)
        {
            Penti_Go.SetActive(true);
            PentiHiki_Go.SetActive(true);
        }
        else
        {
            Penti_Go.SetActive(false);
            PentiHiki_Go.SetActive (false);
        }
        // The first fire prop needs fire_In and disappears again once water_In is set, even though
        // fire_In stays 1.
        if (fire_In == 1 && water_In == 0)
        {
            Fire_Go.SetActive(true);
            FireHiki_Go.SetActive(true);
        }
        else
        {
            Fire_Go.SetActive(false);
            FireHiki_Go.SetActive(false);
        }
        if (fire2_In == 1)
        {
            Fire2_Go.SetActive(true);
            Fire2Hiki_Go.SetActive(true);
        }
        else
        {
            Fire2_Go.SetActive(false);
            Fire2Hiki_Go.SetActive(false);
        }
        if (yogore_In == 1)
        {
            Yogore_Go.SetActive(true);
            YogoreHiki_Go.SetActive(true);
        }
        else
        {
            Yogore_Go.SetActive(false);
            YogoreHiki_Go.SetActive(false);
        }
        if (tama_In == 1)
        {
            Tama_Go.SetActive(true);
            TamaHiki_Go.SetActive(true);
        }
        else
        {
            Tama_Go.SetActive(false);
            TamaHiki_Go.SetActive(false);
        }
        if (tama2_In == 1)
        {
            Tama2_Go.SetActive(true);
            Tama2Hiki_Go.SetActive(true);
            Tama2Hiki2_Go.SetActive(true);
            Tama2Hiki3_Go.SetActive(true);
        }
        else
        {
            Tama2_Go.SetActive(false);
            Tama2Hiki_Go.SetActive (false);
            Tama2Hiki2_Go.SetActive(false);
            Tama2Hiki3_Go.SetActive(false);
        }
        if (panel1_In == 1)
        {
            Panel1_Go.SetActive(true);
            Panel1Hiki_Go.SetActive(true);
        }
        else
        {
            Panel1_Go.SetActive(false);
            Panel1Hiki_Go.SetActive(false);
        }
        if (panel2_In == 1)
        {
            Panel2_Go.SetActive(true);
            Panel2Hiki_Go.SetActive(true);
        }
        else
        {
            Panel2_Go.SetActive(false);
            Panel2Hiki_Go.SetActive(false);
        }
        if (panel3_In == 1)
        {
            Panel3_Go.SetActive(true);
            Panel3Hiki_Go.SetActive(true);
        }
        else
        {
            Panel3_Go.SetActive(false);
            Panel3Hiki_Go.SetActive(false);
        }
        if (panel2_1_In == 1)
        {
            Panel2_1_Go.SetActive(true);
            Panel2_1Hiki_Go.SetActive(true);
        }
        else
        {
            Panel2_1_Go.SetActive(false);
            Panel2_1Hiki_Go.SetActive(false);
        }
        if(panel2_2_In == 1)
        {
            Panel2_2_Go.SetActive(true);
            Panel2_2Hiki_Go.SetActive(true);
        }
        else
        {
            Panel2_2_Go.SetActive(false);
            Panel2_2Hiki_Go.SetActive(false);
        }
        if(panel2_3_In == 1)
        {
            Panel2_3_Go.SetActive(true);
            Panel2_3Hiki_Go.SetActive (true);
        }
        else
        {
            Panel2_3_Go.SetActive(false);
            Panel2_3Hiki_Go.SetActive(false);
        }
        if (irori1_In == 1)
        {
            Irori1_Go.SetActive(true);
            Irori1_Hiki_Go.SetActive(true);
        }
        else
        {
            Irori1_Go.SetActive(false);
            Irori1_Hiki_Go.SetActive(false);
        }
        // Dango_Go and Susuki_Go each show only while their own flag is the only one of the pair
        // set, so both hide once dango_In and susuki_In are both 1. Dango2_Go, Dango3_Go and
        // Susuki2_Go follow their own flag alone.
        if (dango_In == 1 && susuki_In == 0)
        {
            Dango_Go.SetActive(true);
        }
        else
        {
            Dango_Go.SetActive(false);
        }
        if (susuki_In == 1 && dango_In == 0)
        {
            Susuki_Go.SetActive(true);
        }
        else
        {
            Susuki_Go.SetActive(false);
        }
        if (dango_In == 1)
        {
            Dango2_Go.SetActive(true);
            Dango3_Go.SetActive(true);
        }
        else
        {
            Dango2_Go.SetActive(false);
            Dango3_Go.SetActive(false);
        }
        if (susuki_In == 1)
        {
            Susuki2_Go.SetActive(true);
        }
        else
        {
            Susuki2_Go.SetActive(false);
        }
        // Hasigo1_Go follows hasigo1_In, which AHasigo_Miss can lower again while hasigo2_In is 0.
        if (hasigo1_In == 1)
        {
            Hasigo1_Go.SetActive(true);
        }
        else
        {
            Hasigo1_Go.SetActive(false);
        }
        if (hasigo2_In == 1)
        {
            Hasigo2_Go.SetActive(true);
            Hasigo2_Go2.SetActive(true);
            Hasigo2_Go3.SetActive(true);
        }
        else
        {
            Hasigo2_Go.SetActive(false);
            Hasigo2_Go2.SetActive(false);
            Hasigo2_Go3.SetActive(false);
        }
    }

    /// <summary>
    /// Writes all thirty inventory fields and every progress flag except NoBack_In, under the same
    /// keys Start reads. The key strings here and in Start must stay identical, or the progress
    /// will not reload. item_Flame_Set is not saved.
    /// </summary>
    public void Save()
    {
        PlayerPrefs.SetInt("KEY_HAVEITEM1", haveItem1);
        PlayerPrefs.SetInt("KEY_HAVEITEM2", haveItem2);
        PlayerPrefs.SetInt("KEY_HAVEITEM3", haveItem3);
        PlayerPrefs.SetInt("KEY_HAVEITEM4", haveItem4);
        PlayerPrefs.SetInt("KEY_HAVEITEM5", haveItem5);
        PlayerPrefs.SetInt("KEY_HAVEITEM6", haveItem6);
        PlayerPrefs.SetInt("KEY_HAVEITEM7", haveItem7);
        PlayerPrefs.SetInt("KEY_HAVEITEM8", haveItem8);
        PlayerPrefs.SetInt("KEY_HAVEITEM9", haveItem9);
        PlayerPrefs.SetInt("KEY_HAVEITEM10", haveItem10);
        PlayerPrefs.SetInt("KEY_HAVEITEM11", haveItem11);
        PlayerPrefs.SetInt("KEY_HAVEITEM12", haveItem12);
        PlayerPrefs.SetInt("KEY_HAVEITEM13", haveItem13);
        PlayerPrefs.SetInt("KEY_HAVEITEM14", haveItem14);
        PlayerPrefs.SetInt("KEY_HAVEITEM15", haveItem15);
        PlayerPrefs.SetInt("KEY_HAVEITEM16", haveItem16);
        PlayerPrefs.SetInt("KEY_HAVEITEM17", haveItem17);
        PlayerPrefs.SetInt("KEY_HAVEITEM18", haveItem18);
        PlayerPrefs.SetInt("KEY_HAVEITEM19", haveItem19);
        PlayerPrefs.SetInt("KEY_HAVEITEM20", haveItem20);
        PlayerPrefs.SetInt("KEY_HAVEITEM21", haveItem21);
        PlayerPrefs.SetInt("KEY_HAVEITEM22", haveItem22);
        PlayerPrefs.SetInt("KEY_HAVEITEM23", haveItem23);
        PlayerPrefs.SetInt("KEY_HAVEITEM24", haveItem24);
        PlayerPrefs.SetInt("KEY_HAVEITEM25", haveItem25);
        PlayerPrefs.SetInt("KEY_HAVEITEM26", haveItem26);
        PlayerPrefs.SetInt("KEY_HAVEITEM27", haveItem27);
        PlayerPrefs.SetInt("KEY_HAVEITEM28", haveItem28);
        PlayerPrefs.SetInt("KEY_HAVEITEM29", haveItem29);
        PlayerPrefs.SetInt("KEY_HAVEITEM30", haveItem30);

        PlayerPrefs.SetInt("KEY_TANAOPEN", tanaopen_In);
        PlayerPrefs.SetInt("KEY_TANAOPEN2", tanaopen2_In);
        PlayerPrefs.SetInt("KEY_KEY", key_In);
        PlayerPrefs.SetInt("KEY_KEY2", key2_In);
        PlayerPrefs.SetInt("KEY_FIRE", fire_In);
        PlayerPrefs.SetInt("KEY_FIRE2", fire2_In);
        PlayerPrefs.SetInt("KEY_WATER", water_In);
        PlayerPrefs.SetInt("KEY_WATER2",water2_In);
        PlayerPrefs.SetInt("KEY_YOGORE", yogore_In);
        PlayerPrefs.SetInt("KEY_TOTTE", totte_In);
        PlayerPrefs.SetInt("KEY_TOTTE2", totte2_In);
        PlayerPrefs.SetInt("KEY_CANDLE", candle_In);
        PlayerPrefs.SetInt("KEY_TAMA", tama_In);
        PlayerPrefs.SetInt("KEY_TAMA2",tama2_In);
        PlayerPrefs.SetInt("KEY_TAMA3",tama3_In);
        PlayerPrefs.SetInt("KEY_PANEL1", panel1_In);
        PlayerPrefs.SetInt("KEY_PANEL2", panel2_In);
        PlayerPrefs.SetInt("KEY_PANEL3", panel3_In);
        PlayerPrefs.SetInt("KEY_PANEL2_1",panel2_1_In);
        PlayerPrefs.SetInt("KEY_PANEL2_2",panel2_2_In);
        PlayerPrefs.SetInt("KEY_PANEL2_3",panel2_3_In);
        PlayerPrefs.SetInt("KEY_RAKUGAKI",rakugaki_In);
        PlayerPrefs.SetInt("KEY_NEZI", nezi_In);
        PlayerPrefs.SetInt("KEY_NEZI2", nezi2_In);
        PlayerPrefs.SetInt("KEY_WINE",wine_In);
        PlayerPrefs.SetInt("KEY_PENTI", penti_In);
        PlayerPrefs.SetInt("KEY_IRORI1",irori1_In);
        PlayerPrefs.SetInt("KEY_IRORI2",irori2_In);
        PlayerPrefs.SetInt("KEY_DANGO", dango_In);
        PlayerPrefs.SetInt("KEY_SUSUKI",susuki_In);
        PlayerPrefs.SetInt("KEY_HANMA", hanma_In);
        PlayerPrefs.SetInt("KEY_SISI", sisi_In);
        PlayerPrefs.SetInt("KEY_HASIGO1", hasigo1_In);
        PlayerPrefs.SetInt("KEY_HASIGO2", hasigo2_In);
        PlayerPrefs.SetInt("KEY_KAMI", kami_In);
        PlayerPrefs.SetInt("KEY_KAMI2", kami2_In);
    }


    /// <summary>
    /// Needs slot 2 selected and key_In still 0. It raises key_In, saves, plays the unlock clip and
    /// clears the selection. Flame_Display runs after the reset, so the frame moves off the grid to
    /// (300, -252).
    /// </summary>
    public void AKey_ari()
    {
        if (key_In == 0 && item_Flame_Set == 2)
        {
            key_In = 1;
            Save();
            audioSource.PlayOneShot(unlock);
            item_Flame_Set = 0;
            Flame_Display();
        }
    }

    /// <summary>
    /// The same pattern for slot 4 and tama_In, with the push1 clip.
    /// </summary>
    public void ATama_ari()
    {
        if (tama_In == 0 && item_Flame_Set == 4)
        {
            tama_In = 1;
            Save();
            audioSource.PlayOneShot(push1);
            item_Flame_Set = 0;
            Flame_Display();
        }
    }

    /// <summary>
    /// Slot 5 raises irori1_In, which AIrori2_ari needs.
    /// </summary>
    public void AIrori1_ari()
    {
        if (irori1_In == 0 && item_Flame_Set == 5)
        {
            irori1_In = 1;
            Save();
            audioSource.PlayOneShot(push1);
            item_Flame_Set = 0;
            Flame_Display();
        }
    }

    /// <summary>
    /// Needs slot 3 selected, with irori1_In and fire_In already raised. irori2_In is not set here;
    /// DANGO_1 raises and saves it after the two-second delay.
    /// </summary>
    public void AIrori2_ari()
    {
        if (irori2_In == 0 && item_Flame_Set == 3 && irori1_In == 1 && fire_In == 1)
        {
            audioSource.PlayOneShot(push1);
            Irori2_Go.SetActive(true);

            // Keeps Push_About_Item_End from closing the detail panel during the two seconds
            // before DANGO_1 clears it.
            conect.GetComponent<MoveManager>().NoBack_In = 1;
            item_Flame_Set = 0;
            Flame_Display();
            // Invoke finds the method by this name string, so renaming DANGO_1 means changing the
            // string too.
            Invoke("DANGO_1", 2.0f);
        }

    }
    /// <summary>
    /// Runs two seconds after AIrori2_ari. It lifts the close block, opens the detail panel on
    /// about_Item[38], hides the temporary prop, then raises and saves irori2_In. From then on,
    /// slot 3's first item shows item3[4] in the bar and entry 38 in the detail panel.
    /// </summary>
    void DANGO_1()
    {
        conect.GetComponent<MoveManager>().NoBack_In = 0;
        Item_Panel.transform.localPosition = new Vector3(0f, 40f, 0f);
        About_Item_Modori.SetActive(true);
        About_Item.GetComponent<Image>().sprite = about_Item[38];

        Irori2_Go.SetActive(false);
        irori2_In = 1;
        Save();

        audioSource.PlayOneShot(ItemGet);
    }
    /// <summary>
    /// Needs slot 9 selected and item 9 held. It raises water_In, which also makes Update hide the
    /// first fire prop.
    /// </summary>
    public void AWater_ari()
    {

        if (water_In == 0 && item_Flame_Set == 9 && haveItem9 == 1)
        {
            water_In = 1;
            Save();
            audioSource.PlayOneShot(water2_Oto);
            item_Flame_Set = 0;
            Flame_Display();
        }
    }

    /// <summary>
    /// Slot 6 raises key2_In, which is the first stage of slot 6's marker.
    /// </summary>
    public void AKey2_ari()
    {
        if (key2_In == 0 && item_Flame_Set == 6)
        {
            key2_In = 1;
            Save();
            audioSource.PlayOneShot(unlock);
            item_Flame_Set = 0;
            Flame_Display();
        }
    }

    /// <summary>
    /// Slot 7 raises panel1_In and slot 8 raises panel2_In. Because of the else-if, one call raises
    /// at most one of them.
    /// </summary>
    public void APanel_ari()
    {
        if (panel1_In == 0 && item_Flame_Set == 7)
        {
            panel1_In = 1;
            Save();
            audioSource.PlayOneShot(push1);
            item_Flame_Set = 0;
            Flame_Display();
        }
        else if (panel2_In == 0 && item_Flame_Set == 8)
        {
            panel2_In = 1;
            Save();
            audioSource.PlayOneShot(push1);
            item_Flame_Set = 0;
            Flame_Display();
        }
    }

    /// <summary>
    /// Slot 1 with item 11 held raises totte_In. Slot 2 with item 12 held raises totte2_In.
    /// </summary>
    public void ATotte_ari()
    {
        if (totte_In == 0 && item_Flame_Set == 1 && haveItem11 == 1)
        {
            totte_In = 1;
            Save();
            audioSource.PlayOneShot(push1);
            item_Flame_Set = 0;
            Flame_Display();
        }
        else if (totte2_In == 0 && item_Flame_Set == 2 && haveItem12 == 1)
        {
            totte2_In = 1;
            Save();
            audioSource.PlayOneShot(push1);
            item_Flame_Set = 0;
            Flame_Display();
        }
    }

    /// <summary>
    /// Slot 3 with item 13 held raises dango_In. Slot 4 with item 14 held raises susuki_In. Once
    /// both are set, Update hides Dango_Go and Susuki_Go.
    /// </summary>
    public void AKazari_ari()
    {
        if (dango_In == 0 && item_Flame_Set == 3 && haveItem13 == 1)
        {
            dango_In = 1;
            Save();
            audioSource.PlayOneShot(push1);
            item_Flame_Set = 0;
            Flame_Display();
        }
        else if (susuki_In == 0 && item_Flame_Set == 4 && haveItem14 == 1)
        {
            susuki_In = 1;
            Save();
            audioSource.PlayOneShot(push1);
            item_Flame_Set = 0;
            Flame_Display();
        }
    }

    /// <summary>
    /// Slot 9 starts a three-second sequence: Sisi1_Go appears now, SISI_1 follows after 2 s, and
    /// SISI_2 runs 1 s after that. sisi_In stays 0 until SISI_1, so the Save here writes the
    /// earlier values.
    /// </summary>
    public void ASisi_ari()
    {
        if (sisi_In == 0 && item_Flame_Set == 9)
        {
            Save();
            audioSource.PlayOneShot(water_Oto);
            item_Flame_Set = 0;
            Flame_Display();

            // Blocks closing the detail panel until SISI_2 clears this value.
            conect.GetComponent<MoveManager>().NoBack_In = 1;
            Invoke("SISI_1", 2.0f);
            Sisi1_Go.SetActive(true);
        }
    }
    /// <summary>
    /// Shows the second prop, raises and saves sisi_In, and schedules SISI_2. Both clips start on
    /// the same source through PlayOneShot, so they overlap.
    /// </summary>
    void SISI_1()
    {
        Sisi2_Go.SetActive(true);
        sisi_In = 1;
        Save();

        Invoke("SISI_2", 1.0f);

        audioSource.PlayOneShot(sisi_Oto);
        audioSource.PlayOneShot(water_Oto);
    }

    /// <summary>
    /// Hides both temporary props and lifts the close block set in ASisi_ari.
    /// </summary>
    void SISI_2()
    {
        Sisi1_Go.SetActive(false);
        Sisi2_Go.SetActive(false);

        conect.GetComponent<MoveManager>().NoBack_In = 0;
    }

    /// <summary>
    /// Slot 2 with item 22 held raises hasigo1_In. Slot 5 with hanma_In and hasigo1_In raises
    /// hasigo2_In. Only the second branch calls Save, so hasigo1_In reaches PlayerPrefs with the
    /// next Save from any method.
    /// </summary>
    public void AHasigo_ari()
    {
        if (hasigo1_In == 0 && item_Flame_Set == 2 && haveItem22 == 1)
        {
            hasigo1_In = 1;
            audioSource.PlayOneShot(push1);
            item_Flame_Set = 0;
            Flame_Display();
        }
        else if (hasigo2_In == 0 && item_Flame_Set == 5 && hanma_In == 1 && hasigo1_In == 1)
        {
            hasigo2_In = 1;
            audioSource.PlayOneShot(push1);
            item_Flame_Set = 0;
            Flame_Display();
            Save();
        }
    }

    /// <summary>
    /// Lowers hasigo1_In only while hasigo2_In is 0, so it has no effect once both stages are done.
    /// It does not save.
    /// </summary>
    public void AHasigo_Miss()
    {
        if (hasigo2_In == 0)
        {
            hasigo1_In = 0;
        } 
    }

    /// <summary>
    /// Slot 8 with item 18 held raises tama2_In.
    /// </summary>
    public void ATama2_ari()
    {
        if (tama2_In == 0 && item_Flame_Set == 8 && haveItem18 == 1)
        {
            tama2_In = 1;
            Save();
            audioSource.PlayOneShot(push1);
            item_Flame_Set = 0;
            Flame_Display();
        }
    }

    /// <summary>
    /// Needs slot 6 selected, item 16 held and item 22 not yet held. It shows Kugi_Go, blocks
    /// closing, and grants item 22 through KUGI_1 two seconds later.
    /// </summary>
    public void AKugi_ari()
    {
        if (haveItem22 == 0 && item_Flame_Set == 6 && haveItem16 == 1)
        {
            Kugi_Go.SetActive(true);
            audioSource.PlayOneShot(push1);

            conect.GetComponent<MoveManager>().NoBack_In = 1;
            item_Flame_Set = 0;
            Flame_Display();
            Invoke("KUGI_1", 2.0f);
        }            
    }
    /// <summary>
    /// Sets and saves haveItem22 directly, lifts the close block, and opens the detail panel on
    /// about_Item[22], the same sprite Push_About_Item shows for that item.
    /// </summary>
    void KUGI_1()
    {
        haveItem22 = 1;
        Save();

        conect.GetComponent<MoveManager>().NoBack_In = 0;
        Item_Panel.transform.localPosition = new Vector3(0f, 40f, 0f);
        About_Item_Modori.SetActive(true);
        About_Item.GetComponent<Image>().sprite = about_Item[22];

        audioSource.PlayOneShot(ItemGet);
    }

    /// <summary>
    /// Slot 1 raises fire_In. That starts slot 1's marker and, while water_In is 0, the first fire
    /// prop.
    /// </summary>
    public void AFire_ari()
    {
        if (fire_In == 0 && item_Flame_Set == 1)
        {
            fire_In = 1;
            Save();
            audioSource.PlayOneShot(fire_Oto);
            item_Flame_Set = 0;
            Flame_Display();
        }
    }

    /// <summary>
    /// Pickup handlers. Each grants its item only while the field is 0, so repeat presses are
    /// ignored, and saves at once. Only Push_Item21Get checks the selection, and none of them
    /// change it.
    /// </summary>
    public void Push_Item1Get()
    {
        if (haveItem1 == 0)
        {
            haveItem1 = 1;
            audioSource.PlayOneShot(ItemGet);
            Save();
        }
    }
    public void Push_Item2Get()
    {
        if (haveItem2 == 0)
        {
            haveItem2 = 1;
            audioSource.PlayOneShot(ItemGet);
            Save();
        }
    }
    public void Push_Item3Get()
    {
        if (haveItem3 == 0)
        {
            haveItem3 = 1;
            audioSource.PlayOneShot(ItemGet);
            Save();
        }
    }
    public void Push_Item4Get()
    {
        if (haveItem4 == 0)
        {
            haveItem4 = 1;
            audioSource.PlayOneShot(ItemGet);
            Save();
        }
    }
    public void Push_Item5Get()
    {
        if (haveItem5 == 0)
        {
            haveItem5 = 1;
            audioSource.PlayOneShot(ItemGet);
            Save();
        }
    }
    public void Push_Item6Get()
    {
        if (haveItem6 == 0)
        {
            haveItem6 = 1;
            audioSource.PlayOneShot(ItemGet);
            Save();
        }
    }
    public void Push_Item7Get()
    {
        if (haveItem7 == 0)
        {
            haveItem7 = 1;
            audioSource.PlayOneShot(ItemGet);
            Save();
        }
    }
    public void Push_Item8Get()
    {
        if (haveItem8 == 0)
        {
            haveItem8 = 1;
            audioSource.PlayOneShot(ItemGet);
            Save();
        }
    }
    public void Push_Item9Get()
    {
        if (haveItem9 == 0)
        {
            haveItem9 = 1;
            audioSource.PlayOneShot(ItemGet);
            Save();
        }
    }
    public void Push_Item10Get()
    {
        if (haveItem10 == 0)
        {
            haveItem10 = 1;
            audioSource.PlayOneShot(ItemGet);
            Save();
        }
    }
    public void Push_Item11Get()
    {
        if (haveItem11 == 0)
        {
            haveItem11 = 1;
            audioSource.PlayOneShot(ItemGet);
            Save();
        }
    }
    public void Push_Item12Get()
    {
        if (haveItem12 == 0)
        {
            haveItem12 = 1;
            audioSource.PlayOneShot(ItemGet);
            Save();
        }
    }
    public void Push_Item13Get()
    {
        if(haveItem13 == 0)
        {
            haveItem13 = 1;
            audioSource.PlayOneShot(ItemGet);
            Save();
        }
    }
    public void Push_Item14Get()
    {
        if (haveItem14 == 0)
        {
            haveItem14 = 1;
            audioSource.PlayOneShot(ItemGet);
            Save();
        }
    }
    public void Push_Item15Get()
    {
        if (haveItem15 == 0)
        {
            haveItem15 = 1;
            audioSource.PlayOneShot(ItemGet);
            Save();
        }
    }
    public void Push_Item16Get()
    {
        if (haveItem16 == 0)
        {
            haveItem16 = 1;
            audioSource.PlayOneShot(ItemGet);
            Save();
        }
    }
    public void Push_Item17Get()
    {
        if (haveItem17 == 0)
        {
            haveItem17 = 1;
            audioSource.PlayOneShot(ItemGet);
            Save();
        }
    }
    public void Push_Item18Get()
    {
        if (haveItem18 == 0)
        {
            haveItem18 = 1;
            audioSource.PlayOneShot(ItemGet);
            Save();
        }
    }
    public void Push_Item19Get()
    {
        if (haveItem19 == 0)
        {
            haveItem19 = 1;
            audioSource.PlayOneShot(ItemGet);
            Save();
        }
    }
    public void Push_Item20Get()
    {
        if (haveItem20 == 0)
        {
            haveItem20 = 1;
            audioSource.PlayOneShot(ItemGet);
            Save();
        }
    }
    /// <summary>
    /// Item 21 needs slot 10 selected and item 20 held. Like the other pickups, it leaves
    /// item_Flame_Set as it is.
    /// </summary>
    public void Push_Item21Get()
    {
        if (haveItem21 == 0 && item_Flame_Set == 10 && haveItem20 == 1)
        {
            haveItem21 = 1;
            audioSource.PlayOneShot(ItemGet);
            Save();
        }
    }
    /// <summary>
    /// KUGI_1 also sets haveItem22; after that, this handler does nothing.
    /// </summary>
    public void Push_Item22Get()
    {
        if (haveItem22 == 0)
        {
            haveItem22 = 1;
            audioSource.PlayOneShot(ItemGet);
            Save();
        }
    }
    public void Push_Item23Get()
    {
        if (haveItem23 == 0)
        {
            haveItem23 = 1;
            audioSource.PlayOneShot(ItemGet);
            Save();
        }
    }
    /// <summary>
    /// Push_About_Item_Change also calls this at its entry-35 step.
    /// </summary>
    public void Push_Item24Get()
    {
        if (haveItem24 == 0)
        {
            haveItem24 = 1;
            audioSource.PlayOneShot(ItemGet);
            Save();
        }
    }
    public void Push_Item25Get()
    {
        if (haveItem25 == 0)
        {
            haveItem25 = 1;
            audioSource.PlayOneShot(ItemGet);
            Save();
        }
    }
    public void Push_Item26Get()
    {
        if (haveItem26 == 0)
        {
            haveItem26 = 1;
            audioSource.PlayOneShot(ItemGet);
            Save();
        }
    }
    public void Push_Item27Get()
    {
        if (haveItem27 == 0)
        {
            haveItem27 = 1;
            audioSource.PlayOneShot(ItemGet);
            Save();
        }
    }
    public void Push_Item28Get()
    {
        if (haveItem28 == 0)
        {
            haveItem28 = 1;
            audioSource.PlayOneShot(ItemGet);
            Save();
        }
    }
    public void Push_Item29Get()
    {
        if (haveItem29 == 0)
        {
            haveItem29 = 1;
            audioSource.PlayOneShot(ItemGet);
            Save();
        }
    }
    public void Push_Item30Get()
    {
        if (haveItem30 == 0)
        {
            haveItem30 = 1;
            audioSource.PlayOneShot(ItemGet);
            Save();
        }
    }

    /// <summary>
    /// Selects slot 1 only if its icon is not the empty sprite item1[0]; otherwise item_Flame_Set
    /// keeps its previous value. Flame_Display runs either way, so pressing an empty slot leaves
    /// the frame on the earlier selection. The nine methods below work the same way for their own
    /// slot.
    /// </summary>
    public void PushItem1sentaku()
    {
        if(Item1_Icon.GetComponent<Image>().sprite != item1[0])
        {
            item_Flame_Set = 1;
        }
        Flame_Display();
    }

    public void PushItem2sentaku()
    {
        if (Item2_Icon.GetComponent<Image>().sprite != item2[0])
        {
            item_Flame_Set = 2;
        }
        Flame_Display();
    }

    public void PushItem3sentaku()
    {
        if (Item3_Icon.GetComponent<Image>().sprite != item3[0])
        {
            item_Flame_Set = 3;
        }
        Flame_Display();
    }
    public void PushItem4sentaku()
    {
        if (Item4_Icon.GetComponent<Image>().sprite != item4[0])
        {
            item_Flame_Set = 4;
        }
        Flame_Display();
    }
    public void PushItem5sentaku()
    {
        if (Item5_Icon.GetComponent<Image>().sprite != item5[0])
        {
            item_Flame_Set = 5;
        }
        Flame_Display();
    }
    public void PushItem6sentaku()
    {
        if (Item6_Icon.GetComponent<Image>().sprite != item6[0])
        {
            item_Flame_Set = 6;
        }
        Flame_Display();
    }
    public void PushItem7sentaku()
    {
        if (Item7_Icon.GetComponent<Image>().sprite != item7[0])
        {
            item_Flame_Set = 7;
        }
        Flame_Display();
    }
    public void PushItem8sentaku()
    {
        if (Item8_Icon.GetComponent<Image>().sprite != item8[0])
        {
            item_Flame_Set = 8;
        }
        Flame_Display();
    }
    public void PushItem9sentaku()
    {
        if (Item9_Icon.GetComponent<Image>().sprite != item9[0])
        {
            item_Flame_Set = 9;
        }
        Flame_Display();
    }
    public void PushItem10sentaku()
    {
        if (Item10_Icon.GetComponent<Image>().sprite != item10[0])
        {
            item_Flame_Set = 10;
        }
        Flame_Display();
    }

    /// <summary>
    /// Maps item_Flame_Set to a frame position. Slots 1 to 5 sit on the row y = -260 and slots 6 to
    /// 10 on y = -341, at x = -155, -77, 0, 77 and 155. For example, 7 is the second column of the
    /// lower row, (-77, -341). A value of 0 parks the frame at (300, -252), and any other value
    /// leaves it where it is.
    /// </summary>
    void Flame_Display()
    {
        if(item_Flame_Set == 0)
        {
            Item_Flame.transform.localPosition = new Vector3(300f, -252f, 0f);
        }
        else if(item_Flame_Set == 1)
        {
            Item_Flame.transform.localPosition = new Vector3(-155f, -260f, 0f);
        }
        else if (item_Flame_Set == 2)
        {
            Item_Flame.transform.localPosition = new Vector3(-77f, -260f, 0f);
        }
        else if (item_Flame_Set == 3)
        {
            Item_Flame.transform.localPosition = new Vector3(0f, -260f, 0f);
        }
        else if (item_Flame_Set == 4)
        {
            Item_Flame.transform.localPosition = new Vector3(77f, -260f, 0f);
        }
        else if (item_Flame_Set == 5)
        {
            Item_Flame.transform.localPosition = new Vector3(155f, -260f, 0f);
        }
        else if (item_Flame_Set == 6)
        {
            Item_Flame.transform.localPosition = new Vector3(-155f, -341f, 0f);
        }
        else if (item_Flame_Set == 7)
        {
            Item_Flame.transform.localPosition = new Vector3(-77f, -341f, 0f);
        }
        else if (item_Flame_Set == 8)
        {
            Item_Flame.transform.localPosition = new Vector3(0f, -341f, 0f);
        }
        else if (item_Flame_Set == 9)
        {
            Item_Flame.transform.localPosition = new Vector3(77f, -341f, 0f);
        }
        else if (item_Flame_Set == 10)
        {
            Item_Flame.transform.localPosition = new Vector3(155f, -341f, 0f);
        }
    }

    /// <summary>
    /// Closing does nothing while MoveManager's NoBack_In is nonzero.
    /// </summary>
    public void Push_About_Item_End()
    {
        // When allowed, this moves the panel to (-500, 0) and hides the back control together with
        // it.
        if (conect.GetComponent<MoveManager>().NoBack_In == 0)
        {
            Item_Panel.transform.localPosition = new Vector3(-500f, 0f, 0f);
            About_Item_Modori.SetActive(false);
        }
    }

    /// <summary>
    /// Always opens the panel, then picks the sprite for the selected slot. The three tier blocks
    /// run in order and later ones overwrite earlier ones, so the highest item held wins. If
    /// nothing matches, for example when item_Flame_Set is 0, the panel opens with whatever sprite
    /// it showed last.
    /// </summary>
    public void Push_About_Item()
    {
        Item_Panel.transform.localPosition = new Vector3(0f, 40f, 0f);
        About_Item_Modori.SetActive(true);

        // First items map to about_Item[N] for slot N.
        if (item_Flame_Set == 1 && haveItem1 == 1 && haveItem11 == 0)
        {
            About_Item.GetComponent<Image>().sprite = about_Item[1];
        }
        if (item_Flame_Set == 2 && haveItem2 == 1 && haveItem12 == 0)
        {
            About_Item.GetComponent<Image>().sprite = about_Item[2];
        }
        // Slot 3 switches to entry 38 once irori2_In is set, matching item3[4] in the bar.
        if (item_Flame_Set == 3 && haveItem3 == 1 && haveItem13 == 0 && irori2_In == 0)
        {
            About_Item.GetComponent<Image>().sprite = about_Item[3];
        }
        else if (item_Flame_Set == 3 && haveItem3 == 1 && haveItem13 == 0 && irori2_In == 1)
        {
            About_Item.GetComponent<Image>().sprite = about_Item[38];
        }
        if (item_Flame_Set == 4 && haveItem4 == 1 && haveItem14 == 0)
        {
            About_Item.GetComponent<Image>().sprite = about_Item[4];
        }
        if (item_Flame_Set == 5 && haveItem5 == 1 && haveItem15 == 0)
        {
            About_Item.GetComponent<Image>().sprite = about_Item[5];
        }
        if (item_Flame_Set == 6 && haveItem6 == 1 && haveItem16 == 0)
        {
            About_Item.GetComponent<Image>().sprite = about_Item[6];
        }
        if (item_Flame_Set == 7 && haveItem7 == 1 && haveItem17 == 0)
        {
            About_Item.GetComponent<Image>().sprite = about_Item[7];
        }
        if (item_Flame_Set == 8 && haveItem8 == 1 && haveItem18 == 0)
        {
            About_Item.GetComponent<Image>().sprite = about_Item[8];
        }
        if (item_Flame_Set == 9 && haveItem9 == 1 && haveItem19 == 0)
        {
            About_Item.GetComponent<Image>().sprite = about_Item[9];
        }
        // Slot 10's first item switches to entry 33 once kami_In is set.
        if (item_Flame_Set == 10 && haveItem10 == 1 && haveItem20 == 0 && kami_In == 0)
        {
            About_Item.GetComponent<Image>().sprite = about_Item[10];
        }
        else if (item_Flame_Set == 10 && haveItem10 == 1 && haveItem20 == 0 && kami_In == 1)
        {
            About_Item.GetComponent<Image>().sprite = about_Item[33];
        }

        // Second items map to about_Item[N + 10]. Slot 5 uses entry 39 once hanma_In is set.
        if (item_Flame_Set == 1 && haveItem11 == 1 && haveItem21 == 0)
        {
            About_Item.GetComponent<Image>().sprite = about_Item[11];
        }
        if (item_Flame_Set == 2 && haveItem12 == 1 && haveItem22 == 0)
        {
            About_Item.GetComponent<Image>().sprite = about_Item[12];
        }
        if (item_Flame_Set == 3 && haveItem13 == 1 && haveItem23 == 0)
        {
            About_Item.GetComponent<Image>().sprite = about_Item[13];
        }
        if (item_Flame_Set == 4 && haveItem14 == 1 && haveItem24 == 0)
        {
            About_Item.GetComponent<Image>().sprite = about_Item[14];
        }
        if (item_Flame_Set == 5 && haveItem15 == 1 && haveItem25 == 0 && hanma_In == 0)
        {
            About_Item.GetComponent<Image>().sprite = about_Item[15];
        }
        else if (item_Flame_Set == 5 && haveItem15 == 1 && haveItem25 == 0 && hanma_In == 1)
        {
            About_Item.GetComponent<Image>().sprite = about_Item[39]; 
        }
        if (item_Flame_Set == 6 && haveItem16 == 1 && haveItem26 == 0)
        {
            About_Item.GetComponent<Image>().sprite = about_Item[16];
        }
        if (item_Flame_Set == 7 && haveItem17 == 1 && haveItem27 == 0)
        {
            About_Item.GetComponent<Image>().sprite = about_Item[17];
        }
        if (item_Flame_Set == 8 && haveItem18 == 1 && haveItem28 == 0)
        {
            About_Item.GetComponent<Image>().sprite = about_Item[18];
        }
        if (item_Flame_Set == 9 && haveItem19 == 1 && haveItem29 == 0)
        {
            About_Item.GetComponent<Image>().sprite = about_Item[19];
        }
        if (item_Flame_Set == 10 && haveItem20 == 1 && haveItem30 == 0)
        {
            About_Item.GetComponent<Image>().sprite = about_Item[20];
        }

        // Third items map to about_Item[N + 20]. Slot 1 uses entry 37 after tama3_In, and slot 4
        // uses entry 32 after kami2_In.
        if (item_Flame_Set == 1 && haveItem21 == 1 && tama3_In == 0)
        {
            About_Item.GetComponent<Image>().sprite = about_Item[21];
        }
        else if (item_Flame_Set == 1 && haveItem21 == 1 && tama3_In == 1)
         {
            About_Item.GetComponent<Image>().sprite = about_Item[37];
        }
        if (item_Flame_Set == 2 && haveItem22 == 1)
        {
            About_Item.GetComponent<Image>().sprite = about_Item[22];
        }
        if (item_Flame_Set == 3 && haveItem23 == 1)
        {
            About_Item.GetComponent<Image>().sprite = about_Item[23];
        }
        if (item_Flame_Set == 4 && haveItem24 == 1 && kami2_In == 0)
        {
            About_Item.GetComponent<Image>().sprite = about_Item[24];
        }
        else if (item_Flame_Set == 4 && haveItem24 == 1 && kami2_In == 1)
        {
            About_Item.GetComponent<Image>().sprite = about_Item[32];
        }
        if (item_Flame_Set == 5 && haveItem25 == 1)
        {
            About_Item.GetComponent<Image>().sprite = about_Item[25];
        }
        if (item_Flame_Set == 6 && haveItem26 == 1)
        {
            About_Item.GetComponent<Image>().sprite = about_Item[26];
        }
        if (item_Flame_Set == 7 && haveItem27 == 1)
        {
            About_Item.GetComponent<Image>().sprite = about_Item[27];
        }
        if (item_Flame_Set == 8 && haveItem28 == 1)
        {
            About_Item.GetComponent<Image>().sprite = about_Item[28];
        }
        if (item_Flame_Set == 9 && haveItem29 == 1)
        {
            About_Item.GetComponent<Image>().sprite = about_Item[29];
        }
        if (item_Flame_Set == 10 && haveItem30 == 1)
        {
            About_Item.GetComponent<Image>().sprite = about_Item[30];
        }
    }

    /// <summary>
    /// Acts on the detail sprite now shown together with the current selection. Each step writes a
    /// sprite that none of the later checks in this call look for, so one call advances at most one
    /// step.
    /// </summary>
    public void Push_About_Item_Change()
    {
        // Combination step: show item 15's detail (slot 5), then select slot 7 while holding item
        // 17 and press. The reverse also works, with item 17's detail and slot 5 selected. Either
        // order raises hanma_In, after which slot 5's second item uses item5[4] in the bar and
        // entry 39 in the detail panel.
        if (About_Item.GetComponent<Image>().sprite == about_Item[15] && item_Flame_Set == 7 && haveItem17 == 1 && hanma_In == 0)
        {
            audioSource.PlayOneShot(push1);
            hanma_In = 1;
            Save();
            About_Item.GetComponent<Image>().sprite = about_Item[39];
        }
        else if (About_Item.GetComponent<Image>().sprite == about_Item[17] && item_Flame_Set == 5 && haveItem15 == 1 && hanma_In == 0)
        {
            audioSource.PlayOneShot(push1);
            hanma_In = 1;
            Save();
            About_Item.GetComponent<Image>().sprite = about_Item[39];
        }

        // The same kind of step with item 21's detail shown and slot 9 selected while item 19 is
        // held: it raises tama3_In and shows entry 37. The else-if keeps that new 37 from being
        // handled again in the same call.
        if (About_Item.GetComponent<Image>().sprite == about_Item[21] && item_Flame_Set == 9 && haveItem19 == 1 && tama3_In == 0)
        {
            audioSource.PlayOneShot(push1);
            tama3_In = 1;
            Save();
            About_Item.GetComponent<Image>().sprite = about_Item[37];
        }
        else if (About_Item.GetComponent<Image>().sprite == about_Item[37])
        {
            // A later press on entry 37 shows 36 and then, 0.2 s later through HAKO_1, 35. This
            // check does not test tama3_In again, and it repeats on every press while 37 is shown.
            audioSource.PlayOneShot(push1);
            About_Item.GetComponent<Image>().sprite = about_Item[36];
            Invoke("HAKO_1",0.2f);
        }
        // A press on entry 35 grants item 24 through Push_Item24Get, which also plays ItemGet and
        // saves, and then shows 34. If item 24 is already held, the press does nothing here.
        if(About_Item.GetComponent<Image>().sprite == about_Item[35] && haveItem24 == 0)
        {
            Push_Item24Get();
            About_Item.GetComponent<Image>().sprite = about_Item[34];
        }
        // Item 10's detail (entry 10, shown only while kami_In is 0) raises kami_In and switches
        // to entry 33. From then on, Update also shows item10[4] for slot 10.
        if(About_Item.GetComponent<Image>().sprite == about_Item[10] && kami_In == 0)
        {
            kami_In = 1; 
            Save();
            audioSource.PlayOneShot(book_Oto);
            About_Item.GetComponent<Image>().sprite = about_Item[33];
        }
        // The same for item 24's detail: it raises kami2_In and shows entry 32, and slot 4's icon
        // moves to item4[4].
        if(About_Item.GetComponent<Image>().sprite == about_Item[24] && kami2_In == 0)
        {
            kami2_In = 1;
            Save();
            audioSource.PlayOneShot(book_Oto);
            About_Item.GetComponent<Image>().sprite = about_Item[32];
        }

    }
    /// <summary>
    /// The second half of the 37 → 36 → 35 step, run by Invoke. A press during the 0.2 s delay sees
    /// entry 36, which no check in Push_About_Item_Change matches.
    /// </summary>
    void HAKO_1()
    {
        About_Item.GetComponent<Image>().sprite = about_Item[35];
    }
}
