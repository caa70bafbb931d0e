using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Solronor
{   
    /// <summary>
    /// One state machine driven by mainstep; Update and Draw both switch on it, so a new state
    /// needs a case in each.
    /// </summary>
    public class Game1 : Microsoft.Xna.Framework.Game
    {
        GraphicsDeviceManager graphics;
        SpriteBatch spriteBatch;

        //各プログラムのインスタンス化、及びフィールドの宣言
        KeyInput KEYINPUT = new KeyInput();
        MouseInput MOUSEINPUT = new MouseInput();
        title TITLE = new title();
        StageChoose STAGECHOOSE = new StageChoose();  
        player PLAYER = new player();
        player2 PLAYER2 = new player2();
        Stage STAGE = new Stage();        
        Actmain ACTMAIN = new Actmain();
        BackDraw BACKDRAW = new BackDraw();
        SwitchButton SWITCHBUTTON = new SwitchButton();
        timer TIMER = new timer();
        BlackOut BLACKOUT = new BlackOut();
        StageName STAGENAME = new StageName();
        Pause PAUSE = new Pause();
        TuatMove TUATMOVE = new TuatMove();
        Clear CLEAR = new Clear();
        NextStage NEXTSTAGE = new NextStage();
        EditMord EDITMORD = new EditMord();
        Tuatrial TUATRIAL = new Tuatrial();
        Bgm BGM = new Bgm();
        Se SE = new Se();
        SaveData SAVEDATA = new SaveData();

        //どのプログラムを動かすかを判定する値
        public static int mainstep = stepNomber.GAME_JUNBI;

        //モードの種類
        public static int gameMode = 0;

        public static SpriteFont font;

        public static int Scroll_Ber;

        public Game1()
        {
            // .NET has Shift_JIS (save_data.csv, asr.txt) only once the code pages are registered.
            System.Text.Encoding.RegisterProvider(System.Text.CodePagesEncodingProvider.Instance);
            graphics = new GraphicsDeviceManager(this);
            Content.RootDirectory = "Content";       
            this.IsMouseVisible = true; //マウスの表示 true or false

            //ウィンドウサイズの指定
            this.graphics.PreferredBackBufferWidth = Define.SCREEN_WIDTH;
            this.graphics.PreferredBackBufferHeight = Define.SCREEN_HEIGHT; 
        }

        protected override void Initialize()
        {
            base.Initialize();
        }

        protected override void LoadContent()
        {
            spriteBatch = new SpriteBatch(GraphicsDevice);

            //変数の読み込み（プレイヤーの画像の大きさの変更など）
            ACTMAIN.Load(Content);

            //それぞれの画像の読み込み
            TITLE.load(Content);   
            STAGE.load(Content);
            STAGENAME.Load(Content);
            PAUSE.load(Content);
            TUATRIAL.load(Content);
            CLEAR.load(Content);
            STAGECHOOSE.load(Content);
            BACKDRAW.Load(Content,STAGECHOOSE);
            EDITMORD.load(Content);
            TIMER.load(Content);
            BLACKOUT.Load(Content);
            // The font asset is named by this exact string, so the content item must keep that
            // name.
            font = Content.Load<SpriteFont>("MSゴシック");
            SE.SeLoad(Content);
        }

        protected override void UnloadContent()
        {
        }

        /// <summary>
        /// 全てのmainstepに対する動きや処理
        /// </summary>
        protected override void Update(GameTime gameTime)
        {
            //ゲームパッドのBackボタンで終了
            if (GamePad.GetState(PlayerIndex.One).Buttons.Back == ButtonState.Pressed)
                this.Exit();

            //入力の受付
            KEYINPUT.KEY_INPUT();
            MOUSEINPUT.update();

            // States that set redo run the next state in the same frame, avoiding a frame drawn
            // with half-initialised data.
            bool redo;
            do
            {
                redo = false;
                switch (mainstep)
                {
                    //ハイスコア情報を読み込む
                    case stepNomber.GAME_JUNBI:
                        // State 1 never changes mainstep here, so leaving it relies on another
                        // class setting it.
                        SAVEDATA.LoadingHiscore();

                        //全画面黒の表示
                        BLACKOUT.blackLevel = 255;
                        break;

                    case stepNomber.GAME_SAVE_CLEATE://タイトルを読み込んだ
                        mainstep = stepNomber.TITLE_BL; 
                        break;

                    case stepNomber.GAME_SAVE_BREAK://リトライを読み込んだ
                        mainstep = stepNomber.TITLE_BL; 
                        break;

                    // Fade states pass through BLACKOUT.upDate: 2 fades from black, 1 fades to
                    // black; the step advances only once the fade reports done.
                    case stepNomber.TITLE_BL://何か操作したら暗転終了
                        if (BLACKOUT.upDate(2, KEYINPUT) == false)
                        {
                            break;
                        }
                        mainstep = stepNomber.TITLE_INI;
                        break;
                    //タイトル画面に戻る
                    case stepNomber.TITLE_INI:
                        BGM.stop();
                        // Map is reset while returning to the title so a later stage starts from
                        // fresh data.
                        STAGE.mapSetting(PLAYER, PLAYER2, STAGECHOOSE, TIMER);
                        TITLE.ini();
                        mainstep = stepNomber.TITLE_MAIN;
                        break;

                    //タイトル画面
                    case stepNomber.TITLE_MAIN:
                        TITLE.update(KEYINPUT, SE);
                        break;
                    //タイトル画面の暗転が終了
                    case stepNomber.TITLE_BD_STAGECHOOSE:
                        if (BLACKOUT.upDate(1, KEYINPUT) == false)
                        {
                            break;
                        }
                        mainstep = stepNomber.STAGECHOOSE_INI;
                        break;
                    case stepNomber.STAGECHOOSE_INI: //プレイヤーの初期化
                        ACTMAIN.ini(PLAYER, STAGE);
                        ACTMAIN.ini(PLAYER2, STAGE);
                        STAGECHOOSE.ini(Content, BGM, SAVEDATA);
                        STAGE.mapSetting(PLAYER, PLAYER2, STAGECHOOSE, TIMER);
                        mainstep = stepNomber.STAGECHOOSE_BL;
                        break;

                    case stepNomber.STAGECHOOSE_BL:
                        if (BLACKOUT.upDate(2, KEYINPUT) == false)
                        {
                            break;
                        }
                        mainstep = stepNomber.STAGECHOOSE_MAIN;
                        break;

                    case stepNomber.STAGECHOOSE_MAIN: //ステージ選択画面  
                        BGM.play();
                        SWITCHBUTTON.ini();
                        // Stage select moves on by setting mainstep inside StageChoose.
                        STAGECHOOSE.update(STAGE,PLAYER,PLAYER2,Content,BACKDRAW,STAGECHOOSE,KEYINPUT, SAVEDATA,TIMER,SE);

                        break; 
                         
                    case stepNomber.STAGECHOOSE_BD_HONPEN://ステージメニューの暗転終了
                        if (BLACKOUT.upDate(1, KEYINPUT) == false)
                        {
                            break;
                        }
                        mainstep = stepNomber.HONPEN_INI;
                        // The stage BGM is loaded after the fade ends, so the cursor reflects the
                        // chosen stage.
                        BGM.stageLoad(Content, STAGECHOOSE.cursor);
                        break;

                    case stepNomber.STAGECHOOSE_BD_TITLE:
                        if (BLACKOUT.upDate(1, KEYINPUT) == false)
                        {
                            break;
                        }
                        mainstep = stepNomber.TITLE_BL;
                        break;

                    case stepNomber.HONPEN_INI: //ゲーム開始２　プレイヤー初期化３
                        ACTMAIN.ini(PLAYER, STAGE);
                        ACTMAIN.ini(PLAYER2, STAGE);
                        // Cursor 999 marks the editor test stage; its map is already set from the
                        // editor and must not be reloaded.
                        if (STAGECHOOSE.cursor != 999)
                        {
                            STAGE.mapSetting(PLAYER,PLAYER2, STAGECHOOSE, TIMER);
                        }
                        BACKDRAW.Load(Content, STAGECHOOSE);
                        SWITCHBUTTON.ini();
                        TUATRIAL.ini();
                        STAGENAME.ini();
                        mainstep = stepNomber.HONPEN_GUIDE;
                        // guideLoad returning false means no tutorial for this stage, so play goes
                        // straight to the fade-in.
                        if (TUATRIAL.guideLoad(Content, PAUSE, STAGECHOOSE.cursor, TUATMOVE) == false)
                        {
                            mainstep = stepNomber.HONPEN_BL;                
                        }
                        else
                        {
                            TUATMOVE.guideLoad(Content);
                            TUATMOVE.guidestep = 0;
                            TUATMOVE.guideCnt = 0;
                            // Reset again after the guide load in case guideLoad changed tutorial
                            // state.
                            TUATRIAL.ini();
                        }
                        // Runs state 41 or 42 in this same frame.
                        redo = true;
                        break;
                    case stepNomber.HONPEN_GUIDE://チュートリアル５
                        TUATMOVE.upDate();
                        TUATRIAL.update();
                        if (KEYINPUT.Z == 1 || KEYINPUT.ENTER == 1)
                        {
                            mainstep = stepNomber.HONPEN_BL;
                        }
                        break;
                    case stepNomber.HONPEN_BL://ゲーム開始１
                        if (BLACKOUT.upDate(2, KEYINPUT) == false)
                        {
                            break;
                        }
                        mainstep = stepNomber.HONPEN_READYGO;
                        break;

                    case stepNomber.HONPEN_READYGO:
                        BGM.play();
                        if (STAGENAME.drawFlag == true)//StageNameクラスが働いているかどうか
                        {
                            if (STAGENAME.antenstep == true)
                            {
                                STAGENAME.upDate(1);
                            }
                            else
                            {
                                STAGENAME.upDate(2);
                            }
                        }
                        break;

                    case stepNomber.HONPEN_MAIN:
                        honpenUpdate();
                        break;

                    case stepNomber.PAUSE_BD://切り替わる瞬間の黒くするフェードがアウトの時
                        // Pause fade: 25 per frame, so about 9 frames reach 220.
                        ACTMAIN.blackPouseCnt += 25;
                        if(ACTMAIN.blackPouseCnt < 220)
                        {
                            break;
                        }   
                        mainstep = stepNomber.PAUSE_MAIN;
                        break;     

                    case stepNomber.PAUSE_MAIN://ポーズ画面作動中
                        TUATMOVE.upDate();
                        PAUSE.update(Content, TUATRIAL, KEYINPUT, TUATMOVE, BGM, SE); //ポーズ画面更新
                        break;

                    case stepNomber.PAUSE_BL_HONPEN://ポーズ画面から元に戻る時の黒くするフェードがイン
                        ACTMAIN.blackPouseCnt -= 25;
                        if (ACTMAIN.blackPouseCnt > 0)
                        {
                            break;
                        }
                        // Set when returning from pause; ACTMAIN reads it.
                        ACTMAIN.blackPouseFlag = true;
                        mainstep = stepNomber.HONPEN_MAIN;
                        break;

                    case stepNomber.PAUSE_BD_GAMEEND:
                        if (BLACKOUT.upDate(1, KEYINPUT) == false)
                        {
                            break;
                        }
                        STAGE.mapSetting(PLAYER, PLAYER2, STAGECHOOSE, TIMER);
                        mainstep = stepNomber.PAUSE_SYORI;
                        break;

                    case stepNomber.PAUSE_SYORI:
                        // pauseSentaku 1 retries through state 4, 2 returns to stage select
                        // through 67; any other value stays in 55.
                        switch (PAUSE.pauseSentaku)
                        {
                            case 1:
                                mainstep = stepNomber.HONPEN_INI;
                                break;
                            case 2:
                                mainstep = stepNomber.CLEAR_BD_STAGECHOOSE;
                                STAGE.mapSetting(PLAYER, PLAYER2, STAGECHOOSE, TIMER);
                                break;
                        }
                        break;

                    case stepNomber.CLEAR_INI://何らかの形でステージクリア
                        // A cleared editor test returns to the editor, through 998 so the painted
                        // map comes back, without clear screen or record saving.
                        if (STAGECHOOSE.cursor == 999)
                        {
                            mainstep = stepNomber.EDIT_RETURN;
                            redo = true;
                            break;
                        }
                        CLEAR.ini(TIMER,BGM,SE,0);
                        // Record check runs before the players are reset, while TIMER still holds
                        // the cleared time.
                        SAVEDATA.NewLecordCheck(CLEAR,TIMER,STAGECHOOSE.cursor);
                        ACTMAIN.ini(PLAYER, STAGE);
                        ACTMAIN.ini(PLAYER2,STAGE);
                        mainstep = stepNomber.CLEAR_MAIN;
                        break;

                    case stepNomber.CLEAR_MAIN:
                        CLEAR.update(KEYINPUT,BGM,SE);
                        break;

                    case stepNomber.CLEAR_BD://クリア終了
                        if (BLACKOUT.upDate(1, KEYINPUT) == false)
                        {
                            break;
                        }
                        mainstep = stepNomber.CLEAR_CHANGE;
                        break;

                    case stepNomber.CLEAR_CHANGE:
                        // sentakushi 0 leaves mainstep to NextStage, 1 retries, 2 goes back to
                        // stage select.
                        switch (CLEAR.sentakushi)
                        {
                            case 0:
                                NEXTSTAGE.update(STAGECHOOSE, CLEAR,BGM,Content);
                                break;
                            case 1://リトライ
                                mainstep = stepNomber.HONPEN_INI;
                                break;
                            case 2:
                                mainstep = stepNomber.CLEAR_BD_STAGECHOOSE;
                                break;
                        }
                        // Called for every choice so the clear screen is reset before the next
                        // state runs in this frame.
                        CLEAR.ini(TIMER,BGM,SE,1);
                        redo = true;
                        break;

                    case stepNomber.CLEAR_BD_STAGECHOOSE:
                        if (BLACKOUT.upDate(2, KEYINPUT) == false)
                        {
                            break;
                        }
                        mainstep = stepNomber.STAGECHOOSE_INI;
                        break;
                    case stepNomber.EDIT_RETURN:
                        ACTMAIN.ini(PLAYER, STAGE);
                        // The edited data becomes the live stage data before mapLoadSet builds the
                        // map from it.
                        Stage.stageData = EditMord.editHozon;
                        STAGE.mapLoadSet();
                        mainstep = stepNomber.EDIT_MAIN;
                        break;
                    case stepNomber.EDIT_INI:
                        STAGECHOOSE.cursor = 999;
                        STAGE.mapSetting(PLAYER, PLAYER2, STAGECHOOSE, TIMER);
                        gameMode = 0;
                        mainstep = stepNomber.EDIT_MAIN;
                        break;
                    case stepNomber.EDIT_MAIN:
                        EDITMORD.upDate(PLAYER,PLAYER2,KEYINPUT,MOUSEINPUT);


                        break;

                    case stepNomber.PAUSE_BD_RESTART:
                        if (BLACKOUT.upDate(1, KEYINPUT) == false)
                        {
                            break;
                        }
                        mainstep = stepNomber.PAUSE_SYORI;
                        break;

                    case stepNomber.SWAP_INI:
                        ACTMAIN.Swapini(PLAYER, PLAYER2);
                        mainstep = stepNomber.SWAP_MAIN;
                        break;

                    case stepNomber.SWAP_MAIN:
                        BGM.play();
                        break;

                    case stepNomber.SWAP_CHANGE:
                        SWITCHBUTTON.swapBox(PLAYER, PLAYER2);
                        mainstep = stepNomber.SWAP_ENDING;
                        break;

                    case stepNomber.SWAP_ENDING:
                        honpenUpdate();
                        break;

                }
            } while (redo);

            base.Update(gameTime);
        }
        /// <summary>
        /// One frame of play; shared by states 5 and 557.
        /// </summary>
        public void honpenUpdate()
        {
            if (STAGENAME.drawFlag == true)//StageNameクラスが働いているかどうか
            {
                if (STAGENAME.antenstep == true)
                {
                    STAGENAME.upDate(1);
                }
                else
                {
                    STAGENAME.upDate(2);
                }
            }
            // R sets retry and starts the fade, but the rest of the frame still runs, so a later
            // check in this frame can override mainstep.
            if (KEYINPUT.R == 1)
            {
                SE.Play(7);
                PAUSE.pauseSentaku = 1;
                mainstep = stepNomber.PAUSE_BD_RESTART;
            }

            BGM.play();

            ACTMAIN.update(PLAYER, KEYINPUT, STAGE, SWITCHBUTTON,SE,0);//自機の動き
            ACTMAIN.update(PLAYER2, KEYINPUT, STAGE, SWITCHBUTTON, SE, 1);//自機の動き

            STAGE.rakkaBox(SE);

            TIMER.update();

            // Pause is disabled in the editor test stage.
            if (KEYINPUT.ESC == 1 && STAGECHOOSE.cursor != 999)
            {
                SE.Play(12);
                TUATRIAL.guideLoad(Content, PAUSE, STAGECHOOSE.cursor, TUATMOVE);
                PAUSE.ini(STAGECHOOSE.cursor , TUATMOVE, BGM,Content);

                ACTMAIN.blackPouseFlag = true;
                mainstep = stepNomber.PAUSE_BD;
            }
            //ステージクリア判定
            SWITCHBUTTON.update(PLAYER, PLAYER2,SE);

            // Checked after SWITCHBUTTON.update so a clear detected this frame takes effect at
            // once.
            if (SWITCHBUTTON.clearflag)
            {
                mainstep = stepNomber.CLEAR_INI;
            }

            // In the editor test, Enter forces a clear.
            if (STAGECHOOSE.cursor == 999 && KEYINPUT.ENTER == 1)
            {
                SWITCHBUTTON.clearflag = true;
                NEXTSTAGE.update(STAGECHOOSE, CLEAR,BGM,Content);
                BGM.stop();
            }
        
        }

        /// <summary>
        /// 全てのmainstepに対する描写
        /// </summary>
        /// <param name="gameTime"></param>
        protected override void Draw(GameTime gameTime)
        {
            GraphicsDevice.Clear(Color.CornflowerBlue);

            spriteBatch.Begin();

            // Draw order matters: background, map, timer, players, then overlays, with BLACKOUT
            // drawn last over everything but the tutorial.
            switch (mainstep)
            {
                case stepNomber.TITLE_INI:
                case stepNomber.TITLE_BL:
                case stepNomber.TITLE_MAIN:
                case stepNomber.TITLE_BD_STAGECHOOSE:
                    TITLE.draw(spriteBatch);
                    break;

                case stepNomber.STAGECHOOSE_MAIN:
                case stepNomber.STAGECHOOSE_INI:
                case stepNomber.STAGECHOOSE_BD_HONPEN:
                case stepNomber.STAGECHOOSE_BL:
                    STAGECHOOSE.draw(spriteBatch, STAGE,SAVEDATA,BACKDRAW,BLACKOUT);
                    break;
                case stepNomber.STAGECHOOSE_BD_TITLE:
                case stepNomber.CLEAR_BD_STAGECHOOSE:
                    STAGECHOOSE.draw(spriteBatch, STAGE, SAVEDATA, BACKDRAW, BLACKOUT);
                    break;
                case stepNomber.HONPEN_MAIN:
                case stepNomber.HONPEN_BL:
                case stepNomber.HONPEN_READYGO:
                case stepNomber.PAUSE_BD:
                case stepNomber.PAUSE_MAIN:
                case stepNomber.PAUSE_BL_HONPEN:
                case stepNomber.PAUSE_BD_GAMEEND:
                case stepNomber.PAUSE_BD_RESTART:
                case stepNomber.SWAP_INI:
                case stepNomber.SWAP_MAIN:
                case stepNomber.SWAP_CHANGE:
                case stepNomber.SWAP_ENDING:
                    BACKDRAW.Draw(spriteBatch,BLACKOUT,KEYINPUT);
                    STAGE.Draw(spriteBatch,CLEAR, BACKDRAW, BLACKOUT);
                    TIMER.draw(spriteBatch, STAGENAME, STAGE, CLEAR,STAGECHOOSE.cursor);

                    if (mainstep == stepNomber.SWAP_MAIN || mainstep == stepNomber.SWAP_CHANGE || mainstep == stepNomber.SWAP_ENDING)
                    {
                        ACTMAIN.blackSwap(spriteBatch,CLEAR);
                    }

                    ACTMAIN.Draw(spriteBatch, PLAYER,Color.White,0);
                    // The second character is drawn tinted dark to tell the two apart.
                    ACTMAIN.Draw(spriteBatch, PLAYER2, new Color(50, 50, 50),1);

                    TIMER.draw(spriteBatch, STAGENAME, STAGE, CLEAR, STAGECHOOSE.cursor);
                    STAGENAME.draw(spriteBatch, STAGECHOOSE);                   
                    ACTMAIN.blackPouse(spriteBatch, CLEAR);

                    if (mainstep == stepNomber.PAUSE_MAIN || mainstep == stepNomber.PAUSE_BD_GAMEEND)
                    {
                        TUATMOVE.draw(spriteBatch, ACTMAIN,STAGE,PAUSE);
                        PAUSE.draw(spriteBatch,TUATRIAL,TIMER);
                    }
                    break;

                case stepNomber.CLEAR_MAIN:
                case stepNomber.CLEAR_INI:
                    BACKDRAW.Draw(spriteBatch, BLACKOUT, KEYINPUT);
                    STAGE.Draw(spriteBatch, CLEAR, BACKDRAW, BLACKOUT);
                    ACTMAIN.Draw(spriteBatch, PLAYER, Color.White, 0);
                    ACTMAIN.Draw(spriteBatch, PLAYER2, new Color(50, 50, 50), 1);
                    CLEAR.draw(spriteBatch,TIMER,STAGENAME,SAVEDATA,PAUSE,STAGECHOOSE.cursor);
                    TIMER.draw(spriteBatch, STAGENAME, STAGE, CLEAR, STAGECHOOSE.cursor);

                    break;
                case stepNomber.CLEAR_BD:
                case stepNomber.CLEAR_CHANGE:
                    BACKDRAW.Draw(spriteBatch, BLACKOUT, KEYINPUT);
                    STAGE.Draw(spriteBatch, CLEAR, BACKDRAW, BLACKOUT);
                    ACTMAIN.Draw(spriteBatch, PLAYER, Color.White, 0);
                    ACTMAIN.Draw(spriteBatch, PLAYER2, new Color(50, 50, 50), 1);
                    CLEAR.draw(spriteBatch,TIMER, STAGENAME, SAVEDATA, PAUSE, STAGECHOOSE.cursor);
                    TIMER.draw(spriteBatch, STAGENAME, STAGE, CLEAR, STAGECHOOSE.cursor);
                    break;

                case stepNomber.EDIT_MAIN:
                    STAGE.mapDraw(spriteBatch, Define.CHIP_SIZE, 0, 0);
                    EDITMORD.draw(spriteBatch);
                    break;
            }

            BLACKOUT.draw(spriteBatch); //BlackOut.cs

            // The tutorial draws after BLACKOUT so it stays visible over the fade.
            if (mainstep == stepNomber.HONPEN_GUIDE)
            {
                TUATRIAL.guideDraw(spriteBatch);//--チュートリアル-- 
                TUATMOVE.draw(spriteBatch,ACTMAIN,STAGE,PAUSE);
            }

                spriteBatch.End();

            base.Draw(gameTime);
        }
    }
}
