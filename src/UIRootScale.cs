/*
 * Keeps a UIRoot at a fixed virtual height so that a 720x1280 layout always fits the screen width.
 * Update runs every frame, also in the editor, raises the virtual height when the screen is
 * narrower than the reference aspect, and forces fixed-size scaling with the widest height limits.
 */
using UnityEngine;

[ExecuteInEditMode()]

/// <summary>
/// UIの高さを調整するスクリプト
/// </summary>
public class UIRootScale : MonoBehaviour 
{
	// スクリプトからアクセスするためだけに参照取得している。ほんとはだめかも。
	private UIRoot uiRoot_;
	
    // 基準解像度
	// 720x1280
    public int manualWidth = 720;
    public int manualHeight = 1280;

    /// <summary>
    /// 調整割合を返す（基準解像度に対する倍率を返す）
    /// </summary>
    public float ratio
    {
        get
        {
			if( !uiRoot_)
			{
                return 1.0f;
            }
			// Returns 1 when there is no UIRoot, for example before Awake; otherwise it gives
			// screen pixels per virtual unit.
			return (float)Screen.height / uiRoot_.manualHeight;
        }
    }

	/// <summary>
    /// 初期化処理
	/// </summary>
    private void Awake()
	{
		// 自分が貼り付けられているオブジェクトの、UIRootクラスを取得する
		uiRoot_ = GetComponent<UIRoot>();
    }

	/// <summary>
    /// すぐさま更新
	/// </summary>
    private void Update()
	{
		// UIRootクラスが取れなかったり、初期化が変など場合は何もしない
		if (!uiRoot_ || manualWidth <= 0 || manualHeight <= 0) return;
		
		//--------------------
		// （１）幅に収まるようにする
		//--------------------

		int autoHeight = manualHeight;
		// Example: a 1080x2160 screen gives (2160×720)/(1080×1280) = 1.125, so the height becomes
		// 1440. On a 1080x1920 screen the ratio is 1.0 and 1280 stays.
		float heightRatio = (((float)Screen.height * manualWidth) / ((float)Screen.width * manualHeight));

		if (heightRatio  > 1.0f) {
			autoHeight = (int)(autoHeight * heightRatio);
		}

        // 縦幅を、固定的に操作する
        if (uiRoot_.scalingStyle != UIRoot.Scaling.FixedSize)
        {
            uiRoot_.scalingStyle = UIRoot.Scaling.FixedSize;
        }

        // システムによって調整された高さを、変更する
        if (uiRoot_.manualHeight != autoHeight)
        {
            uiRoot_.manualHeight = autoHeight;
        }
        
        // システムによって調整された最小・最大値は使わないためにいれておく
        if (uiRoot_.minimumHeight > 1)
        {
            uiRoot_.minimumHeight = 1;
        }
        if (uiRoot_.maximumHeight < int.MaxValue)
        {
            uiRoot_.maximumHeight = int.MaxValue;
        }
    }
}
