/*
 * Lays out a level-select screen of eight buttons in two rows of four, sized from the screen
 * width, each with three star images and a number label. Start then makes sure rekor.txt and
 * kayit.txt exist under Application.persistentDataPath. It reads 48 integers from kayit.txt into
 * bolumler and fills the stars for the eight levels of the group in Constants.Instance.grup. Click
 * handlers write level-start state into Constants.Instance and load a scene named from the group
 * and level. A status string from the file methods reaches OnGUI through pdpResult and yazi,
 * centred with a width estimated from harfgenislikleri.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Expects a SpriteRenderer on the same GameObject, plus scene objects named Button1 to Button8,
/// yildiz11 to yildiz83 and Text1 to Text8. GameObject.Find returns null for a missing name, and
/// the next member access then throws.
/// </summary>
public class buton : MonoBehaviour
{
    /// <summary>
    /// Hold the three star images of the level the loop in Start is handling; they are reassigned
    /// on each of its eight iterations.
    /// </summary>
    GameObject yildiz1;
    GameObject yildiz2;
    GameObject yildiz3;
    /// <summary>
    /// Scratch references reused for each button, star and label as Start positions them one after
    /// another.
    /// </summary>
    GameObject butonx;
    GameObject yildizx;
    GameObject bolumnotext;
    public Sprite bos;
    /// <summary>
    /// Set from this object's own SpriteRenderer; its sprite is the filled-star image copied onto
    /// the UI stars.
    /// </summary>
    public SpriteRenderer renderer2;
    public TextAsset sr;
    /// <summary>
    /// Star count per level slot, filled from kayit.txt; the index is (group - 1) * 8 + level - 1.
    /// </summary>
    public int[] bolumler;
    public string dosyayolu;
    public string dosyayolu2;
    /// <summary>
    /// Screen size is captured once when the component is created, so the layout and OnGUI do not
    /// follow later resolution changes.
    /// </summary>
    int sw = Screen.width;
    int sh = Screen.height;
    /// <summary>
    /// bx is one thirteenth of the screen width and the unit of the whole layout; ax is twice bx
    /// and is the side length of each button.
    /// </summary>
    float bx;
    float by;
    float ax;
    Vector2 bxy;
    /// <summary>
    /// Centre x of the four columns at 2, 5, 8 and 11 units, leaving one unit before the first
    /// button's edge, between buttons and after the last.
    /// </summary>
    float bx1;
    float bx2;
    float bx3;
    float bx4;
    /// <summary>
    /// by1 is the y position of the first row (Button1 to Button4) and by2 that of the second row
    /// (Button5 to Button8).
    /// </summary>
    float by1;
    float by2;
    /// <summary>
    /// deger is the saved star count of the level being drawn and sira is its index in bolumler.
    /// </summary>
    int deger;
    int sira;
    string yazi;
    /// <summary>
    /// Scratch values for yazi_ayarlari: the width of one character, the summed width, the
    /// character code and the divisor that depends on screen height.
    /// </summary>
    int harfgenisligi;
    int yazigenisligi;
    int karakterno;
    float yazigen;
    float fontorani;
    /// <summary>
    /// Used only in the string measured by yazi_ayarlari; the read and write methods build their
    /// path with a literal kayit.txt.
    /// </summary>
    public string kayitdosyasi = "kayit.txt";
    // Use this for initialization
    void Start()
    {
        // For a 1300×800 screen, bx = 100 and ax = 200; sh / 10 is integer division, so by = (800
        // - 200) / 3 + 80 = 280.
        bx = sw / 13f;
        by = (sh - bx * 2f) / 3f + sh / 10;
        ax = bx * 2f;
        bx1 = bx * 2f;
        // Same example: by1 = 800 - (280 + 50) = 470.
        by1 = sh - (by + bx / 2f);
        bx2 = bx * 5f;
        // Same example: by2 = 800 - (560 + 100 + 50) + 80 = 170, so the second row sits 300 below
        // the first.
        by2 = sh - (by * 2f + bx + bx / 2f) + sh / 10;
        bx3 = bx * 8f;
        bx4 = bx * 11f;
        // Each button is moved by world position and resized to an ax by ax square. bxy is shared,
        // so both coordinates are set before each assignment.
        bxy.x = bx1;
        bxy.y = by1;
        butonx = GameObject.Find("Button1");
        butonx.transform.position = bxy;
        butonx.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(ax, ax);
        bxy.x = bx2;
        bxy.y = by1;
        butonx = GameObject.Find("Button2");
        butonx.transform.position = bxy;
        butonx.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(ax, ax);
        bxy.x = bx3;
        bxy.y = by1;
        butonx = GameObject.Find("Button3");
        butonx.transform.position = bxy;
        butonx.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(ax, ax);
        bxy.x = bx4;
        bxy.y = by1;
        butonx = GameObject.Find("Button4");
        butonx.transform.position = bxy;
        butonx.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(ax, ax);
        // Buttons 5 to 8 repeat the four column positions on the lower row by2.
        bxy.x = bx1;
        bxy.y = by2;
        butonx = GameObject.Find("Button5");
        butonx.transform.position = bxy;
        butonx.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(ax, ax);
        bxy.x = bx2;
        bxy.y = by2;
        butonx = GameObject.Find("Button6");
        butonx.transform.position = bxy;
        butonx.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(ax, ax);
        bxy.x = bx3;
        bxy.y = by2;
        butonx = GameObject.Find("Button7");
        butonx.transform.position = bxy;
        butonx.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(ax, ax);
        bxy.x = bx4;
        bxy.y = by2;
        butonx = GameObject.Find("Button8");
        butonx.transform.position = bxy;
        butonx.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(ax, ax);
        // Stars are placed in their parent's local coordinates: left at (-ax/4, -ax/5), middle at
        // (0, -ax/3), right at (ax/4, -ax/5), each ax/3.5 square. With ax = 200 that is (-50,
        // -40), (0, -66.7) and (50, -40), each 57.1 wide.
        bxy.x = -ax/4f;
        bxy.y = -ax/5f;
        yildizx = GameObject.Find("yildiz11");
        yildizx.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(ax/3.5f,ax/3.5f);
        yildizx.transform.localPosition = bxy;
        bxy.x = 0f;
        bxy.y = -ax/3f;
        yildizx = GameObject.Find("yildiz12");
        yildizx.transform.localPosition = bxy;
        yildizx.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(ax/3.5f,ax/3.5f);
        bxy.x = ax/4f;
        bxy.y = -ax/5f;
        yildizx = GameObject.Find("yildiz13");
        yildizx.transform.localPosition = bxy;
        yildizx.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(ax/3.5f,ax/3.5f);
        bxy.x = -ax/4f;
        bxy.y = -ax/5f;
        yildizx = GameObject.Find("yildiz21");
        yildizx.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(ax/3.5f,ax/3.5f);
        yildizx.transform.localPosition = bxy;
        bxy.x = 0f;
        bxy.y = -ax/3f;
        yildizx = GameObject.Find("yildiz22");
        yildizx.transform.localPosition = bxy;
        yildizx.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(ax/3.5f,ax/3.5f);
        bxy.x = ax/4f;
        bxy.y = -ax/5f;
        yildizx = GameObject.Find("yildiz23");
        yildizx.transform.localPosition = bxy;
        yildizx.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(ax/3.5f,ax/3.5f);
        bxy.x = -ax/4f;
        bxy.y = -ax/5f;
        yildizx = GameObject.Find("yildiz31");
        yildizx.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(ax/3.5f,ax/3.5f);
        yildizx.transform.localPosition = bxy;
        bxy.x = 0f;
        bxy.y = -ax/3f;
        yildizx = GameObject.Find("yildiz32");
        yildizx.transform.localPosition = bxy;
        yildizx.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(ax/3.5f,ax/3.5f);
        bxy.x = ax/4f;
        bxy.y = -ax/5f;
        yildizx = GameObject.Find("yildiz33");
        yildizx.transform.localPosition = bxy;
        yildizx.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(ax/3.5f,ax/3.5f);
        bxy.x = -ax/4f;
        bxy.y = -ax/5f;
        yildizx = GameObject.Find("yildiz41");
        yildizx.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(ax/3.5f,ax/3.5f);
        yildizx.transform.localPosition = bxy;
        bxy.x = 0f;
        bxy.y = -ax/3f;
        yildizx = GameObject.Find("yildiz42");
        yildizx.transform.localPosition = bxy;
        yildizx.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(ax/3.5f,ax/3.5f);
        bxy.x = ax/4f;
        bxy.y = -ax/5f;
        yildizx = GameObject.Find("yildiz43");
        yildizx.transform.localPosition = bxy;
        yildizx.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(ax/3.5f,ax/3.5f);
        bxy.x = -ax/4f;
        bxy.y = -ax/5f;
        yildizx = GameObject.Find("yildiz51");
        yildizx.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(ax/3.5f,ax/3.5f);
        yildizx.transform.localPosition = bxy;
        bxy.x = 0f;
        bxy.y = -ax/3f;
        yildizx = GameObject.Find("yildiz52");
        yildizx.transform.localPosition = bxy;
        yildizx.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(ax/3.5f,ax/3.5f);
        bxy.x = ax/4f;
        bxy.y = -ax/5f;
        yildizx = GameObject.Find("yildiz53");
        yildizx.transform.localPosition = bxy;
        yildizx.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(ax/3.5f,ax/3.5f);
        bxy.x = -ax/4f;
        bxy.y = -ax/5f;
        yildizx = GameObject.Find("yildiz61");
        yildizx.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(ax/3.5f,ax/3.5f);
        yildizx.transform.localPosition = bxy;
        bxy.x = 0f;
        bxy.y = -ax/3f;
        yildizx = GameObject.Find("yildiz62");
        yildizx.transform.localPosition = bxy;
        yildizx.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(ax/3.5f,ax/3.5f);
        bxy.x = ax/4f;
        bxy.y = -ax/5f;
        yildizx = GameObject.Find("yildiz63");
        yildizx.transform.localPosition = bxy;
        yildizx.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(ax/3.5f,ax/3.5f);
        bxy.x = -ax/4f;
        bxy.y = -ax/5f;
        yildizx = GameObject.Find("yildiz71");
        yildizx.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(ax/3.5f,ax/3.5f);
        yildizx.transform.localPosition = bxy;
        bxy.x = 0f;
        bxy.y = -ax/3f;
        yildizx = GameObject.Find("yildiz72");
        yildizx.transform.localPosition = bxy;
        yildizx.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(ax/3.5f,ax/3.5f);
        bxy.x = ax/4f;
        bxy.y = -ax/5f;
        yildizx = GameObject.Find("yildiz73");
        yildizx.transform.localPosition = bxy;
        yildizx.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(ax/3.5f,ax/3.5f);
        bxy.x = -ax / 4f;
        bxy.y = -ax / 5f;
        yildizx = GameObject.Find("yildiz81");
        yildizx.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(ax / 3.5f, ax / 3.5f);
        yildizx.transform.localPosition = bxy;
        bxy.x = 0f;
        bxy.y = -ax / 3f;
        yildizx = GameObject.Find("yildiz82");
        yildizx.transform.localPosition = bxy;
        yildizx.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(ax / 3.5f, ax / 3.5f);
        bxy.x = ax / 4f;
        bxy.y = -ax / 5f;
        yildizx = GameObject.Find("yildiz83");
        yildizx.transform.localPosition = bxy;
        yildizx.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(ax / 3.5f, ax / 3.5f);
        // Each number label sits ax/6 above its parent's origin and is bx square, so with ax = 200
        // it is 33.3 up and 100 wide.
        bxy.x = 0f;
        bxy.y = ax/6f;
        bolumnotext = GameObject.Find("Text1");
        bolumnotext.transform.localPosition = bxy; 
        bolumnotext.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(bx, bx);
        bxy.x = 0f;
        bxy.y = ax / 6f;
        bolumnotext = GameObject.Find("Text2");
        bolumnotext.transform.localPosition = bxy;
        bolumnotext.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(bx, bx);
        bxy.x = 0f;
        bxy.y = ax / 6f;
        bolumnotext = GameObject.Find("Text3");
        bolumnotext.transform.localPosition = bxy;
        bolumnotext.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(bx, bx);
        bxy.x = 0f;
        bxy.y = ax / 6f;
        bolumnotext = GameObject.Find("Text4");
        bolumnotext.transform.localPosition = bxy;
        bolumnotext.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(bx, bx);
        bxy.x = 0f;
        bxy.y = ax / 6f;
        bolumnotext = GameObject.Find("Text5");
        bolumnotext.transform.localPosition = bxy;
        bolumnotext.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(bx, bx);
        bxy.x = 0f;
        bxy.y = ax / 6f;
        bolumnotext = GameObject.Find("Text6");
        bolumnotext.transform.localPosition = bxy;
        bolumnotext.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(bx, bx);
        bxy.x = 0f;
        bxy.y = ax / 6f;
        bolumnotext = GameObject.Find("Text7");
        bolumnotext.transform.localPosition = bxy;
        bolumnotext.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(bx, bx);
        bxy.x = 0f;
        bxy.y = ax / 6f;
        bolumnotext = GameObject.Find("Text8");
        bolumnotext.transform.localPosition = bxy;
        bolumnotext.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(bx, bx);
        // Runs while dosyayolu still holds its serialized value, because the assignment comes two
        // lines later; reordering these lines changes the measured width.
        yazi_ayarlari();
        // Allocated before durum_oku, which writes into it; readFile fills only the first 48
        // slots, and the last two stay 0.
        bolumler = new int[50];
        dosyayolu = "/mnt/sdcard/";

        // Both files are created only if missing, so kayit.txt exists with 48 zeros before
        // durum_oku opens it.
        rekor_dosyasi_olustur(Application.persistentDataPath);
        kayit_dosyasi_olustur(Application.persistentDataPath);
        durum_oku();
        // Selects which block of eight saved entries the buttons show; groups 1 to 6 cover the 48
        // entries read from the file.
        int grup = Constants.Instance.grup;
        // Every star is first reset to the empty sprite and then filled in order. A count of 2
        // fills the first two and leaves the third empty, and any count of 3 or more fills all
        // three.
        for (int j=0; j<8; j++)
        {
            string jj = (j + 1).ToString();
            yildiz1 = GameObject.Find("yildiz" + jj + "1");
            yildiz2 = GameObject.Find("yildiz" + jj + "2");
            yildiz3 = GameObject.Find("yildiz" + jj + "3");
            yildiz1.GetComponent<Image>().sprite = Resources.Load<Sprite>("yildizbos");
            yildiz2.GetComponent<Image>().sprite = Resources.Load<Sprite>("yildizbos");
            yildiz3.GetComponent<Image>().sprite = Resources.Load<Sprite>("yildizbos");
            // The filled-star sprite is loaded into this object's SpriteRenderer and then copied
            // to the Image components.
            renderer2 = transform.GetComponent<SpriteRenderer>();
            renderer2.sprite = Resources.Load<Sprite>("yildiz1");
            // Example: grup = 2 and j = 0 give sira = 8, the ninth saved line.
            sira = (grup - 1) * 8+j;
            deger = bolumler[sira];
            if (deger > 0)
            {
                yildiz1.GetComponent<Image>().sprite = renderer2.sprite;
            }
            if (deger > 1)
            {
                yildiz2.GetComponent<Image>().sprite = renderer2.sprite;
            }
            if (deger > 2)
            {
                yildiz3.GetComponent<Image>().sprite = renderer2.sprite;
            }
        }
        // pdpResult holds readFile's status here, which is an empty string after a successful
        // read.
        yazi = pdpResult;
    }

    /// <summary>
    /// Creates the label style with a font size of one twentieth of the screen height, then
    /// estimates the pixel width of dosyayolu + kayitdosyasi so OnGUI can centre the label.
    /// </summary>
    void yazi_ayarlari()
    {
        smallfont = new GUIStyle();
        fs = sh / 20f;
        smallfont.fontSize = (int)fs;
        smallfont.normal.textColor = Color.black;
        string s = dosyayolu + kayitdosyasi;
        yazigen = 0;
        for (int i = 0; i < s.Length; i++)
        {
            char si = s[i];
            karakterno = System.Convert.ToInt32(si);
            // Codes below 54 or above 122 take the table's last entry unscaled. Other codes index
            // the table at code minus 65 and are scaled by fs / 100, each truncated to int before
            // summing.
            if (karakterno < 54 || karakterno > 122) {
                harfgenisligi = harfgenislikleri[58];
            }
            else {
                // Example: sh = 800 gives fs = 40, so a table entry of 100 adds 40 pixels.
                harfgenisligi = (int)(harfgenislikleri[karakterno-65] * fs / 100);
            }
            yazigen = yazigen + harfgenisligi;
        }
        // The sum is divided by 1.25 on screens taller than 1000 pixels and by 1.37 otherwise; for
        // example, 500 at sh = 800 gives (int)(500 / 1.37) = 364.
        if (sh > 1000)
        {
            fontorani = 1.25f;
        }
        else
        {
            fontorani = 1.37f;
        }
        yazigenisligi = (int)(yazigen / fontorani);
    }

    /// <summary>
    /// Loads kayit.txt into bolumler and keeps the returned status in pdpResult, which Update
    /// copies into the displayed text.
    /// </summary>
    public void durum_oku()
    {
        pdpResult = readFile(Application.persistentDataPath);
    }

    /// <summary>
    /// Overwrites dirPath/kayit.txt with output, since File.CreateText truncates an existing file,
    /// and returns "done". A null or empty dirPath returns "path empty" without touching the disk.
    /// </summary>
    string writeFile(string dirPath, string output)
    {
        string result = "";
        if (dirPath != null && dirPath.Length > 0)
        {
            StreamWriter writer = File.CreateText(dirPath + "/kayit.txt");
            writer.WriteLine(output);
            writer.Close();
            result = "done";
        }
        else
        {
            result = "path empty";
        }
        return result;
    }

    // Read from file
    string readFile(string dirPath)
    {
        // Stays empty on success, so the label shows nothing after a normal read.
        string result = "";

        if (dirPath != null && dirPath.Length > 0)
        {
            StreamReader reader = File.OpenText(dirPath + "/kayit.txt");
            // Reads exactly 48 lines. int.Parse throws if a line is missing (ReadLine returns
            // null) or is not an integer, and File.OpenText throws if the file does not exist.
            for (int i = 0; i < 48; i++)
            {
                string input = reader.ReadLine();
                bolumler[i] = int.Parse(input);
            }
            reader.Close();
        }
        else
        {
            result = "path empty";
        }

        return result;
    }

    // Delete File
    string deleteFile(string dirPath)
    {
        string result = "";

        // Deletes dirPath/foo.txt and then checks again whether it exists to report "deleted" or
        // "failed"; a missing file or empty path returns a message instead.
        if (dirPath != null && dirPath.Length > 0)
        {
            // file exists?
            string fileName = dirPath + "/foo.txt";
            if (System.IO.File.Exists(fileName))
            {
                System.IO.File.Delete(fileName);

                if (System.IO.File.Exists(fileName))
                {
                    result = "failed";
                }
                else
                {
                    result = "deleted";
                }
            }
            // file does not exist, nothing to do...
            else
            {
                result = "file does not exist. nothing to delete";
            }
        }
        else
        {
            result = "path empty";
        }

        return result;
    }

    // Update is called once per frame
    void Update()
    {
        // Copied every frame, so a status set later, for example by durum_kaydet, appears in
        // OnGUI.
        yazi = pdpResult;
    }
    
    /// <summary>
    /// Resets the shared level state in Constants.Instance and loads the scene "level" + group +
    /// level number, so group 2 gives level21. ClickButton2 to ClickButton8 differ only in that
    /// number, and a group of 10 or more gives longer names such as level101.
    /// </summary>
    public void ClickButton1()
    {
        Constants.Instance.bolumsonu = false;
        Constants.Instance.bolum = 1;
        string s_grup = Constants.Instance.grup.ToString();
        string s_bolum = "1";
        Constants.Instance.baslama = false;
        Constants.Instance.oyunzamani = 0f;
        Application.LoadLevel("level" + s_grup + s_bolum);
    }
    public void ClickButton2()
    {
        Constants.Instance.bolumsonu = false;
        Constants.Instance.bolum = 2;
        string s_grup = Constants.Instance.grup.ToString();
        string s_bolum = "2";
        Constants.Instance.baslama = false;
        Constants.Instance.oyunzamani = 0f;
        Application.LoadLevel("level" + s_grup + s_bolum);
    }
    public void ClickButton3()
    {
        Constants.Instance.bolumsonu = false;
        Constants.Instance.bolum = 3;
        string s_grup = Constants.Instance.grup.ToString();
        string s_bolum = "3";
        Constants.Instance.baslama = false;
        Constants.Instance.oyunzamani = 0f;
        Application.LoadLevel("level" + s_grup + s_bolum);
    }
    public void ClickButton4()
    {
        Constants.Instance.bolumsonu = false;
        Constants.Instance.bolum = 4;
        string s_grup = Constants.Instance.grup.ToString();
        string s_bolum = "4";
        Constants.Instance.baslama = false;
        Constants.Instance.oyunzamani = 0f;
        Application.LoadLevel("level" + s_grup + s_bolum);
    }
    public void ClickButton5()
    {
        Constants.Instance.bolumsonu = false;
        Constants.Instance.bolum = 5;
        string s_grup = Constants.Instance.grup.ToString();
        string s_bolum = "5";
        Constants.Instance.baslama = false;
        Constants.Instance.oyunzamani = 0f;
        Application.LoadLevel("level" + s_grup + s_bolum);
    }
    public void ClickButton6()
    {
        Constants.Instance.bolumsonu = false;
        Constants.Instance.bolum = 6;
        string s_grup = Constants.Instance.grup.ToString();
        string s_bolum = "6";
        Constants.Instance.baslama = false;
        Constants.Instance.oyunzamani = 0f;
        Application.LoadLevel("level" + s_grup + s_bolum);
    }
    public void ClickButton7()
    {
        Constants.Instance.bolumsonu = false;
        Constants.Instance.bolum = 7;
        string s_grup = Constants.Instance.grup.ToString();
        string s_bolum = "7";
        Constants.Instance.baslama = false;
        Constants.Instance.oyunzamani = 0f;
        Application.LoadLevel("level" + s_grup + s_bolum);
    }
    public void ClickButton8()
    {
        Constants.Instance.bolumsonu = false;
        Constants.Instance.bolum = 8;
        string s_grup = Constants.Instance.grup.ToString();
        string s_bolum = "8";
        Constants.Instance.baslama = false;
        Constants.Instance.oyunzamani = 0f;
        Application.LoadLevel("level" + s_grup + s_bolum);
    }
    string outputString = "";
    /// <summary>
    /// Status text from the file methods; Start and Update copy it into yazi for OnGUI.
    /// </summary>
    string pdpResult = "";
    /// <summary>
    /// Appends 48 lines of 0 to outputString, writes it over kayit.txt through writeFile and keeps
    /// the write status in pdpResult.
    /// </summary>
    public void durum_kaydet()
    {
        for (int i = 0; i < 48; i++)
        {
            outputString = outputString + "0" + "\n";
        }
        pdpResult = writeFile(Application.persistentDataPath, outputString);
    }
    /// <summary>
    /// Per-character width table with 59 entries; yazi_ayarlari reads it at index code minus 65, or
    /// at 58, its last entry.
    /// </summary>
    public int[] harfgenislikleri = new int[] { 94, 106, 97, 115, 80, 144, 110, 138, 115, 102, 97, 82, 130, 111, 108, 107, 117, 110, 121, 135, 96, 118, 137, 126, 126, 118, 57, 74, 62, 66, 66, 66, 62, 48, 49, 49, 49, 56, 59, 54, 36, 43, 64, 39, 85, 57, 50, 72, 63, 45, 41, 41, 55, 47, 74, 60, 52, 52, 37};
    private GUIStyle smallfont;
    private float fs;
    void OnGUI()
    {
        // Draws yazi in a box yazigenisligi wide and 150 high, 50 pixels from the top, centred by
        // integer halving: sw = 1300 and a width of 364 give x = 650 - 182 = 468.
        GUI.Label(new Rect(sw/2-yazigenisligi/2, 50, yazigenisligi, 150), yazi, smallfont);
    }
    /// <summary>
    /// Creates rekor.txt with 48 lines of 100 only if it does not exist yet, so existing values are
    /// kept; a null or empty path does nothing.
    /// </summary>
    void rekor_dosyasi_olustur(string dirPath)
    {
        if (dirPath != null && dirPath.Length > 0)
        {
            if (!System.IO.File.Exists(dirPath + "/rekor.txt"))
            {
                StreamWriter writer = File.CreateText(dirPath + "/rekor.txt");
                for (int j = 0; j < 48; j++)
                {
                    writer.WriteLine("100");
                }
                writer.Close();
            }
        }
    }
    /// <summary>
    /// Creates kayit.txt with 48 lines of 0 only if it is absent, which gives readFile 48 parseable
    /// lines on first run.
    /// </summary>
    void kayit_dosyasi_olustur(string dirPath)
    {
        if (dirPath != null && dirPath.Length > 0)
        {
            if (!System.IO.File.Exists(dirPath + "/kayit.txt"))
            {
                StreamWriter writer = File.CreateText(dirPath + "/kayit.txt");
                for (int j = 0; j < 48; j++)
                {
                    writer.WriteLine("0");
                }
                writer.Close();
            }
        }
    }
}
