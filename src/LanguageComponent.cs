/*
 * Inspector-set groups, each pairing a language number and a component kind (TextMesh or Text)
 * with a transform and an extra string; also holds a camera reference.
 */
using UnityEngine;
using UnityEngine.UI;

public class LanguageComponent : MonoBehaviour
{
    [System.Serializable]
    public class Com
    {
        public int Language;
        public ComType Type;
        public Transform Trans;

        public string otherValue;
    }

    public enum ComType { TextMesh, Text }

    [Header("组件分组")]
    [SerializeField]
    private Com[] m_ComGroups;

    public Camera GetCamera;
}
