/// <summary>
/// The screens and phases GameData.gameState moves between; Moto rides only in GamePlay.
/// </summary>
public enum GAMESTATE {
    GameMenu,
    GameSelectMoto,
    GamePlay,
    GamePause,
    GameOver,
    GameShop,
    GameShopDiamonds,
    GameBuy
}
