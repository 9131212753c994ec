/*
 * Runs a timed fill bar. On start it sizes two GUITextures against an 800x1280 reference layout
 * and starts BarDecrease. That coroutine swaps the fill texture through FillingBars[0] to [19],
 * one step every 0.4 s. After one more wait it clears PlyerMStright.myScript.Is_2XBooster and
 * destroys its own GameObject. Progress is advanced in Update alongside this.
 */
using UnityEngine;
using System.Collections;

public class CoinsBar_GUI : MonoBehaviour {
	
	
    public GUITexture CoinsBar;
    public GUITexture CoinsFillBar;
	public Texture CoinsFillBar1;
	/// <summary>
	/// Must hold at least 20 textures, because indexes 0 to 19 are read in order; a shorter array
	/// throws inside the coroutine, and the flag reset is then never reached.
	/// </summary>
	public Texture[]  FillingBars;
	private float Progress;
    private float GUIPageWidth = 800;
    private float GUIPageHeight = 1280;
		
	// Use this for initialization
	void Start () {
		CoinsFillBar.texture = FillingBars[0];
		
		// Example on a 400x640 screen: 718/800*400 gives 359 px wide and 192/1280*640 gives 96 px
		// high.
		GuiTextureSizer(CoinsBar, 718.0f,192.0f);
 		GuiTextureSizer(CoinsFillBar, 466f,93f); 
		Progress = 0f;
        StartCoroutine("BarDecrease");
	}		
    
    void GuiTextureSizer(GUITexture GUITextureName, float GUITextureWidth, float GUITextureHeight)
    {
       // The inset origin stays at 0,0, so the texture's own transform places it. Width follows
       // Screen.width and height follows Screen.height separately, so the aspect ratio stretches
       // with the screen.
       GUITextureName.pixelInset = new Rect(0,0, Screen.width * (GUITextureWidth/GUIPageWidth), Screen.height * (GUITextureHeight/GUIPageHeight));
    }
    
	
	// Update is called once per frame
	void Update () {
		 if(Progress <= 1.0f)
        {
            // Progress reaches 1 after about 5 s; the check runs before the add, so the last step
            // can overshoot 1 by one frame's increment.
            Progress += Time.deltaTime / 5.0f;           
        }
	}
	


    void OnGUI()
    {
    }

    void DrawProgress(Vector2 location, Vector2 size, float progress)
    {
    }
	
	/// <summary>
	/// There are 21 waits of 0.4 s, so the object lives about 8.4 s after Start; texture [0] is set
	/// again even though Start already set it.
	/// </summary>
	private IEnumerator BarDecrease() {
		yield return new WaitForSeconds(0.4f);
		CoinsFillBar.texture = FillingBars[0];
		yield return new WaitForSeconds(0.4f);
		CoinsFillBar.texture = FillingBars[1];
		yield return new WaitForSeconds(0.4f);
		CoinsFillBar.texture = FillingBars[2];
		yield return new WaitForSeconds(0.4f);
		CoinsFillBar.texture = FillingBars[3];
		yield return new WaitForSeconds(0.4f);
		CoinsFillBar.texture = FillingBars[4];
		yield return new WaitForSeconds(0.4f);
		CoinsFillBar.texture = FillingBars[5];
		yield return new WaitForSeconds(0.4f);
		CoinsFillBar.texture = FillingBars[6];
		yield return new WaitForSeconds(0.4f);
		CoinsFillBar.texture = FillingBars[7];
		yield return new WaitForSeconds(0.4f);
		CoinsFillBar.texture = FillingBars[8];
		yield return new WaitForSeconds(0.4f);
		CoinsFillBar.texture = FillingBars[9];
		yield return new WaitForSeconds(0.4f);
		CoinsFillBar.texture = FillingBars[10];
		yield return new WaitForSeconds(0.4f);
		CoinsFillBar.texture = FillingBars[11];
		yield return new WaitForSeconds(0.4f);
		CoinsFillBar.texture = FillingBars[12];
		yield return new WaitForSeconds(0.4f);
		CoinsFillBar.texture = FillingBars[13];
		yield return new WaitForSeconds(0.4f);
		CoinsFillBar.texture = FillingBars[14];
		yield return new WaitForSeconds(0.4f);
		CoinsFillBar.texture = FillingBars[15];
		yield return new WaitForSeconds(0.4f);
		CoinsFillBar.texture = FillingBars[16];
		yield return new WaitForSeconds(0.4f);
		CoinsFillBar.texture = FillingBars[17];
		yield return new WaitForSeconds(0.4f);
		CoinsFillBar.texture = FillingBars[18];
		yield return new WaitForSeconds(0.4f);
		CoinsFillBar.texture = FillingBars[19];
		yield return new WaitForSeconds(0.4f);
		//reset the flag
		PlyerMStright.myScript.Is_2XBooster = false;
		// Destroy takes effect at the end of the frame, so the print below still runs.
		Destroy(gameObject);
		print("Life Bar Finished");

	}

}
