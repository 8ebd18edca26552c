// Stand-in for the car's damage-model effect, which nothing here draws: Sounds only switches it off
// while the shield is on.
using UnityEngine;

[System.Serializable]
public class CarDamage : MonoBehaviour {
}
