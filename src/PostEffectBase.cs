using UnityEngine;

[ExecuteInEditMode]
[RequireComponent(typeof(Camera))]
public class PostEffectBase : MonoBehaviour {

    public Shader shader;
    private Material _material;
    /// <summary>
    /// Made from shader on the first read; later reads return the same material.
    /// </summary>
    public Material _Material
    {
        get
        {
            if (_material == null)
            {
                _material = new Material(shader);
            }
            return _material;
        }
    }
}
