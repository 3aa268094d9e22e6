/// <summary>
/// First fills the item levels display with the item given to Initialize, then pushes the details
/// window, so the window is shown after the display is filled.
/// </summary>
public class TransitionToDetailsAction : ActionBase {
    public ItemLevelsDisplayController ItemLevelsDisplayController;
    public NavigationController NavigationController;
    public WindowTransitioner DetailsWindow;

    private Item item;

    public void Initialize(Item item) {
        this.item = item;
    }

    public override void Act() {
        ItemLevelsDisplayController.Initialize(item);
        NavigationController.Push(DetailsWindow);
    }
}
