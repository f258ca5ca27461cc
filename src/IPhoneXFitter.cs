/*
 * Insets a RectTransform from its anchors by the serialized margins once, at Start.
 */
using UnityEngine;

public class IPhoneXFitter : MonoBehaviour 
{
   [SerializeField]
   RectTransform rootRect;

   [SerializeField]
   float bottom;

   [SerializeField]
   float top;

   [SerializeField]
   float left;

   [SerializeField]
   float right;

   Vector2 minOffset = Vector2.zero;
   Vector2 maxOffset = Vector2.zero;

   void Start()
   {
      SetRect();
   }

   void SetRect()
   {
      minOffset.x = left;
      minOffset.y = bottom;

      // offsetMax is measured from the upper-right anchor, so right and top are negated to move
      // inward. For example, top 44 gives y −44.
      maxOffset.x = -right;
      maxOffset.y = -top;

      rootRect.offsetMin = minOffset;
      rootRect.offsetMax = maxOffset;
   }
}
