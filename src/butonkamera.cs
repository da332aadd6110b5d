/*
 * Measures a string's pixel width from the table harfgenislikleri, indexed by character code minus
 * 32 and scaled by font size / 100, then divides by 1.25 on screens taller than 1000 pixels, else
 * 1.37; OnGUI draws nothing.
 */
using UnityEngine;

public class butonkamera : MonoBehaviour
{
    private GUIStyle largefont;
    private Font tapfont;
    public int[] harfgenislikleri;
    float sw = Screen.width;
    float sh = Screen.height;
    int harfgenisligi;
    int ustyazigenisligi;
    int karakterno;
    float yazigen;
    float fontorani;
    float fsl;
    // Use this for initialization
    void Start()
    {
        
    }
    
    void OnGUI()
    {
    }

    int yazigenisligibul(string s, float fntsz)
    {
        yazigen = 0;
        for (int i = 0; i < s.Length; i++)
        {
            char si = s[i];
            karakterno = System.Convert.ToInt32(si);
            // Code 32 maps to entry 0, and each width is truncated to int before summing.
            harfgenisligi = (int)(harfgenislikleri[karakterno - 32] * fntsz / 100f);
            yazigen = yazigen + harfgenisligi;
        }
        if (sh > 1000)
        {
            fontorani = 1.25f;
        }
        else
        {
            fontorani = 1.37f;
        }
        return (int)(yazigen / fontorani);
    }
}
