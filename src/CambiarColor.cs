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
    /// Static, so every button shares and steps one index.
    /// </summary>
    private static int color = 0;

    private void Start()
    {
        this.SetColor();
    }

    private void OnPress(bool isDown)
    {
        // Steps only on release, not on press.
        if (isDown)
        {
            return;
        }

        if (this.tipo == CambiarColor.Tipo.eBack)
        {
            CambiarColor.color--;
        }
        else
        {
            CambiarColor.color++;
        }

        // Wraps by this button's own array length: back from 0 with five colours gives 4.
        if (CambiarColor.color < 0)
        {
            CambiarColor.color = this.colores.Length - 1;
        }
        else if (CambiarColor.color >= this.colores.Length)
        {
            CambiarColor.color = 0;
        }

        this.SetColor();
    }

    private void SetColor()
    {
        Color color = this.colores[CambiarColor.color];

        this.target.renderer.material.color = color;

        GameManager.getPtr().setSelectedColor(color);
    }
}
