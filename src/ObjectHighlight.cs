/*
 * Shows a hover outline through the material's _ALPHA property: Start saves the configured alpha
 * and hides it, mouse-over restores it, mouse-exit zeroes it, all only when _ALPHA exists and
 * active is set.
 */
using UnityEngine;

public class ObjectHighlight : MonoBehaviour
{
    public Material outline;
    public bool hasAlpha;
    public float alpha;
    public bool active = true;

    void Start(){
        // Renderer.material gives this object its own material instance, so other objects are
        // unaffected.
        outline = GetComponent<Renderer>().material;  
        hasAlpha = outline.HasProperty("_ALPHA");
        if (hasAlpha){
            alpha = outline.GetFloat("_ALPHA");
            outline.SetFloat("_ALPHA",0);
        }
    }

    /// <summary>
    /// OnEnable runs before Start on first activation, when hasAlpha is still false, so this only
    /// acts on later re-enables.
    /// </summary>
    void OnEnable(){
        if (hasAlpha && active){
            Collider2D myCollider = GetComponent<Collider2D>();
            if (myCollider){
                //case that mouse already hovering when scene is loaded
                Vector2 mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                if(myCollider.OverlapPoint(mousePos)){
                    outline.SetFloat("_ALPHA", alpha);
                }else{
                    outline.SetFloat("_ALPHA", 0);
                }
            }
        } 
    }
     
    void OnMouseOver()
    {
        if (hasAlpha && active){
            outline.SetFloat("_ALPHA", alpha);
        }
    }

    void OnMouseExit()
    {
        if (hasAlpha && active){
            outline.SetFloat("_ALPHA", 0);
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
