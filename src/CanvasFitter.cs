/*
 * Copies the canvas rect's width into the layout element's preferred width 0.05 seconds after
 * Start.
 */
using UnityEngine;

public class CanvasFitter : MonoBehaviour
{
   [SerializeField]
   RectTransform canvasRect;

   [SerializeField]
   UnityEngine.UI.LayoutElement layoutElement;

   void Start()
   {
      Invoke("Relayout", 0.05f);
   }

   void Relayout()
   {
      layoutElement.preferredWidth = canvasRect.rect.width;
   }
}
