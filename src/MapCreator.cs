/*
 * An empty MonoBehaviour: it declares no Unity messages, so nothing runs on it.
 */
using UnityEngine;

public class MapCreator : MonoBehaviour
{
}
