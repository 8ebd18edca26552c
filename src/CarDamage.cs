using UnityEngine;

/// <summary>
/// The car's damage component; Sounds switches it off while the shield is on.
/// </summary>
[System.Serializable]
public class CarDamage : MonoBehaviour {
}
