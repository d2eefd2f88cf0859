/*
 * Plays the hint for a luck-box buff type. The weapon item matching that type is shown and
 * animated, and the others are hidden. Enabling the component hides all items first.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class WeaponHint : MonoBehaviour
{
    public List<WeaponItem> weaponList;


    private void OnEnable()
    {
        for (int i = 0; i < weaponList.Count; i++)
        {
            weaponList[i].gameObject.SetActive(false);

        }
    }
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void HintAnimationByType(LuckBox.BuffType type)
    {
        for (int i = 0; i < weaponList.Count; i++)
        {

            // Every item with a matching type is shown, so duplicate types all animate together.
            // Every other item is deactivated.
            if (weaponList[i].myType == type)
            {
                weaponList[i].gameObject.SetActive(true);
                weaponList[i].ImageAnimation();
            }
            else
            {
                weaponList[i].gameObject.SetActive(false);
            }
        }

    }
}
