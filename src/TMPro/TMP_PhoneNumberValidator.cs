/*
 * Input validator that accepts only digits and formats them as a phone number, adding parentheses,
 * a space and a hyphen as the text grows.
 */
using System;
using UnityEngine;

namespace TMPro
{
    [Serializable]
    public class TMP_PhoneNumberValidator : TMP_InputValidator
    {
        public override char Validate(ref string text, ref int pos, char ch)
        {

            Debug.Log("Trying to validate...");
            // Codes 48 to 57 are '0' to '9', and returning char 0 rejects the character.
            if (ch < 48 || ch > 57)
                return (char)0; // Not [0-9].

            int length = text.Length;

            // Only the case whose index equals the current length changes the text, but each case
            // the loop passes sets pos, so the last pass (i = length) decides the caret. For
            // example, "(12" has length 3, so case 3 turns it into "(123) " and sets pos to 6.
            for (int i = 0; i < length + 1; i++)
            {
                switch (i) {
                    case 0: { if (i == length) text = "(" + ch; pos = 2; } break;
                    case 1: { if (i == length) text = text + ch; pos = 2; } break;
                    case 2: { if (i == length) text = text + ch; pos = 3; } break;
                    case 3: { if (i == length) text = text + ch + ") "; pos = 6; } break;
                    case 4: { if (i == length) text = text + ") " + ch; pos = 7; } break;
                    case 5: { if (i == length) text = text + " " + ch; pos = 7; } break;
                    case 6: { if (i == length) text = text + ch; pos = 7; } break;
                    case 7: { if (i == length) text = text + ch; pos = 8; } break;
                    case 8: { if (i == length) text = text + ch + "-"; pos = 10; } break;
                    case 9: { if (i == length) text = text + "-" + ch; pos = 11; } break;
                    case 10: { if (i == length) text = text + ch; pos = 11; } break;
                    case 11: { if (i == length) text = text + ch; pos = 12; } break;
                    case 12: { if (i == length) text = text + ch; pos = 13; } break;
                    case 13: { if (i == length) text = text + ch; pos = 14;} break;
                    default: break;
                }

            }

            return ch;
        }
    }
}
