// Stands in for the horse-riding asset's MalbersAnimations.MInventory: the player's inventory, whose items are shown one at a time.
using UnityEngine;

namespace MalbersAnimations
{
    public class MInventory : MonoBehaviour
    {
        public GameObject[] Inventory = new GameObject[0];

        // Shows the item in that slot and hides the others.
        public void EquipItem(int slot)
        {
            for (int i = 0; i < Inventory.Length; i++)
                if (Inventory[i] != null) Inventory[i].SetActive(i == slot);
        }
    }
}
