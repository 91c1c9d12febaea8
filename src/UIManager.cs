/*
 * Shows and hides the phone panel by flipping the isVisible parameter on its Animator, which Start
 * sets to false.
 */
using UnityEngine;

public class UIManager : MonoBehaviour
{
    public GameObject ContainerPanel;
    public GameObject NotificationsPanel;

    private Animator phoneAnimator;

    void Start()
    {
        phoneAnimator = ContainerPanel.GetComponent<Animator>();

        // Inicializa el parámetro a false al inicio del juego
        phoneAnimator.SetBool("isVisible", false);
    }

    void Update()
    {

    }

    public void TogglePhone()
    {
        // TogglePhone does nothing until Start has cached the Animator.
        if (phoneAnimator != null)
        {
            bool isVisible = phoneAnimator.GetBool("isVisible");
            phoneAnimator.SetBool("isVisible", !isVisible);
        }
    }
}
