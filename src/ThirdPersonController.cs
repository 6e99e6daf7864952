using UnityEngine;

/// <summary>
/// Holds the player's static state: attack while a swing runs, dyer once the death has played,
/// Sprint while the sprint button is held.
/// </summary>
public class ThirdPersonController : MonoBehaviour
{
    public static bool attack;
    public static bool dyer;
    public static bool Sprint;
}
