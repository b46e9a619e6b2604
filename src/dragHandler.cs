/*
 * Lets a UI element be dragged under the pointer and snap back when released. OnBeginDrag records
 * the start position, brings the element to the front and resets its image size, colour and scale.
 * OnDrag then follows the pointer, and OnEndDrag restores the start. The objects named billSlip
 * and POSbillSlip also notify LevelManager and lose this component on their first drag.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

[RequireComponent(typeof(BoxCollider))]
public class dragHandler : MonoBehaviour, IBeginDragHandler,IDragHandler,IEndDragHandler {

    public static GameObject itemBeingDragged;
    Vector3 startPosition;
    Transform startParent;

    public void OnBeginDrag(PointerEventData eventData)
    {

        // Only x and y are copied, so z keeps the field's default of 0, and the snap back in
        // OnEndDrag sets z to 0.
        startPosition.x = gameObject.transform.position.x;
        startPosition.y = gameObject.transform.position.y;

        startParent = transform.parent;

        // Being the last sibling draws the element above the other children of its parent.
        gameObject.transform.SetAsLastSibling();
        gameObject.GetComponent<Image>().SetNativeSize();
        gameObject.GetComponent<Image>().color = new Color(1, 1, 1, 1);
        gameObject.GetComponent<RectTransform>().localScale = new Vector2(1,1);

        if(gameObject == GameObject.Find("orderItem"))
        {
            gameObject.GetComponent<Image>().enabled = true;
        }
        if (gameObject == GameObject.Find("billSlip"))
        {
            // SendMessage calls recieptGiven on LevelManager by name and logs an error if no
            // component there has that method.
            GameObject.Find("LevelManager").SendMessage("recieptGiven");
            Destroy(gameObject.GetComponent<dragHandler>());
            Destroy(gameObject.GetComponent<BoxCollider>());
        }
        if (gameObject == GameObject.Find("POSbillSlip"))
        {
            GameObject.Find("LevelManager").SendMessage("recieptGiven");
            Destroy(gameObject.GetComponent<dragHandler>());
        }
    }

    public void OnDrag(PointerEventData eventData)
    {
        // A pointer position is in screen pixels, which equals world position on a Screen Space -
        // Overlay canvas.
        gameObject.GetComponent<RectTransform>().position = new Vector2(eventData.position.x,eventData.position.y);
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        gameObject.GetComponent<RectTransform>().position = startPosition;
        if (gameObject == GameObject.Find("orderItem"))
        {
            gameObject.GetComponent<Image>().enabled = true;
        }
    }


}
