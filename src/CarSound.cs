using UnityEngine;

/// <summary>
/// The car's engine sound component; Sounds switches it on and off with the sound setting.
/// </summary>
[System.Serializable]
public class CarSound : MonoBehaviour {
}
