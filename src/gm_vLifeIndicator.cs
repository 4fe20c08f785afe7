/*
 * Lives label that can show a number and play a short hit effect. The effect tints the label,
 * scales it down and back up, then restores white.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class gm_vLifeIndicator : _vBase
{
    public Text     lifeAmount;

    private Tweener ct;
    private Tweener st;

    private Color   hitColor = new Color32(237, 97, 181, 255);

    #region methods

    public void setLife(int amount)
    {
        lifeAmount.text = amount.ToString();
    }

    public void blink()
    {
        // Finishes any running tween first so a new blink starts from the normal state.
        while (ct != null) { ct.Complete(); }
        // Completing the shrink tween runs its callback, which starts the grow tween in st; the
        // loop completes that one too, and its callback sets st to null and ends the loop.
        while (st != null) { st.Complete(); }

        lifeAmount.color = hitColor;
        
        // The effect takes 0.15 s down to half size and 0.15 s back, 0.3 s in total.
        st = lifeAmount.transform.DOScale(0.5f, 0.15f).SetEase(Ease.InSine).OnComplete(() => {
            st = lifeAmount.transform.DOScale(1f, 0.15f).SetEase(Ease.OutSine).OnComplete(() => {
                st = null;
                lifeAmount.color = Color.white;

            });
        });
    }

    #endregion
}
