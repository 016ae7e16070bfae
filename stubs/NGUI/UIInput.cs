// Stand-in for NGUI's UIInput: Insert types a text a character at a time, through onValidate and the limits.
using System.Text;
using UnityEngine;

public class UIInput : MonoBehaviour
{
    public delegate char Validator(string text, int charIndex, char addedChar);

    public string value = "";
    public int characterLimit;
    public int maxBytes;
    public Validator onValidate;

    public void Insert(string text)
    {
        foreach (char typed in text)
        {
            char c = onValidate == null ? typed : onValidate(value, value.Length, typed);
            if (c == 0) continue;
            if (characterLimit > 0 && value.Length >= characterLimit) return;
            if (maxBytes > 0 && Encoding.UTF8.GetByteCount(value + c) > maxBytes) return;
            value += c;
        }
    }
}
