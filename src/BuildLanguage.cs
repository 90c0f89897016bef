/*
 * Holds a LanguageID number and two TextMesh references as public fields.
 */
using UnityEngine;
using UnityEngine.UI;

public class BuildLanguage : MonoBehaviour {

    public int LanguageID;

    public TextMesh text1;

    public TextMesh text2;
}
