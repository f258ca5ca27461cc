/*
 * Turns on the assigned RectMask2D in Awake, skipping this when none is assigned.
 */
using UnityEngine;
using UnityEngine.UI;

public class MaskEnabler : MonoBehaviour
{
   [SerializeField]
   RectMask2D rectMask2D;

   void Awake ()
   {
      if (rectMask2D)
      {
         rectMask2D.enabled = true;
      }
   }
}
