/*
 * Steps through a list of colors when pressed, wrapping at either end, paints the target's
 * material with the current color and passes that color to the GameManager; each instance also
 * applies the current color when it starts.
 */
using UnityEngine;

public class CambiarColor : MonoBehaviour
{
    public enum Tipo
    {
        eBack,
        eNext
    }

    public CambiarColor.Tipo tipo;

    public GameObject target;

    public Color[] colores;

    /// <summary>
    /// Static, so every instance steps and reads the same index.
    /// </summary>
    private static int colorIndex = 0;

    private void Start()
    {
        this.SetColor();
    }

    private void OnPress(bool isDown)
    {
        // Acts on release only; the press itself is ignored.
        if (isDown)
        {
            return;
        }

        if (this.tipo == CambiarColor.Tipo.eBack)
        {
            CambiarColor.colorIndex--;
        }
        else
        {
            CambiarColor.colorIndex++;
        }

        // Wraps both ways: with three colors, Next from 2 gives 3 and then 0, and Back from 0
        // gives -1 and then 2.
        if (CambiarColor.colorIndex < 0)
        {
            CambiarColor.colorIndex = this.colores.Length - 1;
        }
        else if (CambiarColor.colorIndex >= this.colores.Length)
        {
            CambiarColor.colorIndex = 0;
        }

        this.SetColor();
    }

    private void SetColor()
    {
        Color color = this.colores[CambiarColor.colorIndex];

        this.target.renderer.material.color = color;

        GameManager.getPtr().setSelectedColor(color);
    }
}
