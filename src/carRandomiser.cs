using UnityEngine;

public class carRandomiser : MonoBehaviour
{
    public Material[] carMats;
    public Color[] colors;
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Recolours shared materials, so every object using them changes; needs at least two materials
    /// and one colour.
    /// </summary>
    public void changeMat()
    {
        carMats[0].color = colors[Random.Range(0, colors.Length)];
        carMats[1].color = colors[Random.Range(0, colors.Length)];

    }
}
