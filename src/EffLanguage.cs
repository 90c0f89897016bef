/*
 * Component exposing one SpriteRenderer reference as a public field.
 */
using UnityEngine;

public class EffLanguage : MonoBehaviour {

    public SpriteRenderer spriteRenderer;
}
