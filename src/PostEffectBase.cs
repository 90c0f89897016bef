using UnityEngine;

[ExecuteInEditMode]
[RequireComponent(typeof(Camera))]
public class PostEffectBase : MonoBehaviour {

    public Shader shader;
    private Material _material;
    /// <summary>
    /// Get-only auto property with no initializer, so it stays null unless a constructor sets it.
    /// </summary>
    public Material _Material
    {
        get;
    }
}
