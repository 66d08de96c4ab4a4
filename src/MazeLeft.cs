/*
 * Rotates the maze left while this UI element is held: pointer down sets a flag, and each frame
 * calls MazeLogic.Left until pointer up clears it.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class MazeLeft : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    bool ispointerdown;
    public MazeLogic maze_logic;

    public void OnPointerDown(PointerEventData eventData)
    {
        ispointerdown = true;
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        ispointerdown = false;
    }

    private void Update()
    {
        if(ispointerdown)
        {
            maze_logic.Left();
        }
    }
}
