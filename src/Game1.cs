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
        public static int mainstep = 1;

        //モードの種類
        public static int gameMode = 0;

        public static SpriteFont fontArial;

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
            fontArial = Content.Load<SpriteFont>("MSゴシック");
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
                    case 1:
                        // State 1 never changes mainstep here, so leaving it relies on another
                        // class setting it.
                        SAVEDATA.LoadingHiscore();

                        //全画面黒の表示
                        BLACKOUT.blackLevel = 255;
                        break;

                    case 101://タイトルを読み込んだ
                        mainstep = 20; 
                        break;

                    case 102://リトライを読み込んだ
                        mainstep = 20; 
                        break;

                    // Fade states pass through BLACKOUT.upDate: 2 fades from black, 1 fades to
                    // black; the step advances only once the fade reports done.
                    case 20://何か操作したら暗転終了
                        if (BLACKOUT.upDate(2, KEYINPUT) == false)
                        {
                            break;
                        }
                        mainstep = 2;
                        break;
                    //タイトル画面に戻る
                    case 2:
                        BGM.stop();
                        // Map is reset while returning to the title so a later stage starts from
                        // fresh data.
                        STAGE.mapSetting(PLAYER, PLAYER2, STAGECHOOSE, TIMER);
                        TITLE.ini();
                        mainstep = 21;
                        break;

                    //タイトル画面
                    case 21:
                        TITLE.update(KEYINPUT, SE);
                        break;
                    //タイトル画面の暗転が終了
                    case 25:
                        if (BLACKOUT.upDate(1, KEYINPUT) == false)
                        {
                            break;
                        }
                        mainstep = 30;
                        break;
                    case 30: //プレイヤーの初期化
                        ACTMAIN.ini(PLAYER, STAGE);
                        ACTMAIN.ini(PLAYER2, STAGE);
                        STAGECHOOSE.ini(Content, BGM, SAVEDATA);
                        STAGE.mapSetting(PLAYER, PLAYER2, STAGECHOOSE, TIMER);
                        mainstep = 305;
                        break;

                    case 305:
                        if (BLACKOUT.upDate(2, KEYINPUT) == false)
                        {
                            break;
                        }
                        mainstep = 3;
                        break;

                    case 3: //ステージ選択画面  
                        BGM.play();
                        SWITCHBUTTON.ini();
                        // Stage select moves on by setting mainstep inside StageChoose.
                        STAGECHOOSE.update(STAGE,PLAYER,PLAYER2,Content,BACKDRAW,STAGECHOOSE,KEYINPUT, SAVEDATA,TIMER,SE);

                        break; 
                         
                    case 31://ステージメニューの暗転終了
                        if (BLACKOUT.upDate(1, KEYINPUT) == false)
                        {
                            break;
                        }
                        mainstep = 4;
                        // The stage BGM is loaded after the fade ends, so the cursor reflects the
                        // chosen stage.
                        BGM.stageLoad(Content, STAGECHOOSE.cursor);
                        break;

                    case 32:
                        if (BLACKOUT.upDate(1, KEYINPUT) == false)
                        {
                            break;
                        }
                        mainstep = 20;
                        break;

                    case 4: //ゲーム開始２　プレイヤー初期化３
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
                        mainstep = 41;
                        // guideLoad returning false means no tutorial for this stage, so play goes
                        // straight to the fade-in.
                        if (TUATRIAL.guideLoad(Content, PAUSE, STAGECHOOSE.cursor, TUATMOVE) == false)
                        {
                            mainstep = 42;                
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
                    case 41://チュートリアル５
                        TUATMOVE.upDate();
                        TUATRIAL.update();
                        if (KEYINPUT.Z == 1 || KEYINPUT.ENTER == 1)
                        {
                            mainstep = 42;
                        }
                        break;
                    case 42://ゲーム開始１
                        if (BLACKOUT.upDate(2, KEYINPUT) == false)
                        {
                            break;
                        }
                        mainstep = 50;
                        break;

                    case 50:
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

                    case 5:
                        honpenUpdate();
                        break;

                    case 51://切り替わる瞬間の黒くするフェードがアウトの時
                        // Pause fade: 25 per frame, so about 9 frames reach 220.
                        ACTMAIN.blackPouseCnt += 25;
                        if(ACTMAIN.blackPouseCnt < 220)
                        {
                            break;
                        }   
                        mainstep = 52;
                        break;     

                    case 52://ポーズ画面作動中
                        TUATMOVE.upDate();
                        PAUSE.update(Content, TUATRIAL, KEYINPUT, TUATMOVE, BGM, SE); //ポーズ画面更新
                        break;

                    case 53://ポーズ画面から元に戻る時の黒くするフェードがイン
                        ACTMAIN.blackPouseCnt -= 25;
                        if (ACTMAIN.blackPouseCnt > 0)
                        {
                            break;
                        }
                        // Set when returning from pause; ACTMAIN reads it.
                        ACTMAIN.blackPouseFlag = true;
                        mainstep = 5;
                        break;

                    case 54:
                        if (BLACKOUT.upDate(1, KEYINPUT) == false)
                        {
                            break;
                        }
                        STAGE.mapSetting(PLAYER, PLAYER2, STAGECHOOSE, TIMER);
                        mainstep = 55;
                        break;

                    case 55:
                        // pauseSentaku 1 retries through state 4, 2 returns to stage select
                        // through 67; any other value stays in 55.
                        switch (PAUSE.pauseSentaku)
                        {
                            case 1:
                                mainstep = 4;
                                break;
                            case 2:
                                mainstep = 67;
                                STAGE.mapSetting(PLAYER, PLAYER2, STAGECHOOSE, TIMER);
                                break;
                        }
                        break;

                    case 60://何らかの形でステージクリア
                        // A cleared editor test returns to the editor, through 998 so the painted
                        // map comes back, without clear screen or record saving.
                        if (STAGECHOOSE.cursor == 999)
                        {
                            mainstep = 998;
                            redo = true;
                            break;
                        }
                        CLEAR.ini(TIMER,BGM,SE,0);
                        // Record check runs before the players are reset, while TIMER still holds
                        // the cleared time.
                        SAVEDATA.NewLecordCheck(CLEAR,TIMER,STAGECHOOSE.cursor);
                        ACTMAIN.ini(PLAYER, STAGE);
                        ACTMAIN.ini(PLAYER2,STAGE);
                        mainstep = 6;
                        break;

                    case 6:
                        CLEAR.update(KEYINPUT,BGM,SE);
                        break;

                    case 65://クリア終了
                        if (BLACKOUT.upDate(1, KEYINPUT) == false)
                        {
                            break;
                        }
                        mainstep = 66;
                        break;

                    case 66:
                        // sentakushi 0 leaves mainstep to NextStage, 1 retries, 2 goes back to
                        // stage select.
                        switch (CLEAR.sentakushi)
                        {
                            case 0:
                                NEXTSTAGE.update(STAGECHOOSE, CLEAR,BGM,Content);
                                break;
                            case 1://リトライ
                                mainstep = 4;
                                break;
                            case 2:
                                mainstep = 67;
                                break;
                        }
                        // Called for every choice so the clear screen is reset before the next
                        // state runs in this frame.
                        CLEAR.ini(TIMER,BGM,SE,1);
                        redo = true;
                        break;

                    case 67:
                        if (BLACKOUT.upDate(2, KEYINPUT) == false)
                        {
                            break;
                        }
                        mainstep = 30;
                        break;
                    case 998:
                        ACTMAIN.ini(PLAYER, STAGE);
                        // The edited data becomes the live stage data before mapLoadSet builds the
                        // map from it.
                        Stage.stageData = EditMord.editHozon;
                        STAGE.mapLoadSet();
                        mainstep = 1000;
                        break;
                    case 999:
                        STAGECHOOSE.cursor = 999;
                        STAGE.mapSetting(PLAYER, PLAYER2, STAGECHOOSE, TIMER);
                        gameMode = 0;
                        mainstep = 1000;
                        break;
                    case 1000:
                        EDITMORD.upDate(PLAYER,PLAYER2,KEYINPUT,MOUSEINPUT);


                        break;

                    case 541:
                        if (BLACKOUT.upDate(1, KEYINPUT) == false)
                        {
                            break;
                        }
                        mainstep = 55;
                        break;

                    case 554:
                        ACTMAIN.Swapini(PLAYER, PLAYER2);
                        mainstep = 555;
                        break;

                    case 555:
                        BGM.play();
                        break;

                    case 556:
                        SWITCHBUTTON.swapBox(PLAYER, PLAYER2);
                        mainstep = 557;
                        break;

                    case 557:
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
                mainstep = 541;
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
                mainstep = 51;
            }
            //ステージクリア判定
            SWITCHBUTTON.update(PLAYER, PLAYER2,SE);

            // Checked after SWITCHBUTTON.update so a clear detected this frame takes effect at
            // once.
            if (SWITCHBUTTON.clearflag)
            {
                mainstep = 60;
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
                case 2:
                case 20:
                case 21:
                case 25:
                    TITLE.draw(spriteBatch);
                    break;

                case 3:
                case 30:
                case 31:
                case 305:
                    STAGECHOOSE.draw(spriteBatch, STAGE,SAVEDATA,BACKDRAW,BLACKOUT);
                    break;
                case 32:
                case 67:
                    STAGECHOOSE.draw(spriteBatch, STAGE, SAVEDATA, BACKDRAW, BLACKOUT);
                    break;
                case 5:
                case 42:
                case 50:
                case 51:
                case 52:
                case 53:
                case 54:
                case 541:
                case 554:
                case 555:
                case 556:
                case 557:
                    BACKDRAW.Draw(spriteBatch,BLACKOUT,KEYINPUT);
                    STAGE.Draw(spriteBatch,CLEAR, BACKDRAW, BLACKOUT);
                    TIMER.draw(spriteBatch, STAGENAME, STAGE, CLEAR,STAGECHOOSE.cursor);

                    if (mainstep == 555 || mainstep == 556 || mainstep == 557)
                    {
                        ACTMAIN.blackSwap(spriteBatch,CLEAR);
                    }

                    ACTMAIN.Draw(spriteBatch, PLAYER,Color.White,0);
                    // The second character is drawn tinted dark to tell the two apart.
                    ACTMAIN.Draw(spriteBatch, PLAYER2, new Color(50, 50, 50),1);

                    TIMER.draw(spriteBatch, STAGENAME, STAGE, CLEAR, STAGECHOOSE.cursor);
                    STAGENAME.draw(spriteBatch, STAGECHOOSE);                   
                    ACTMAIN.blackPouse(spriteBatch, CLEAR);

                    if (mainstep == 52 || mainstep == 54)
                    {
                        TUATMOVE.draw(spriteBatch, ACTMAIN,STAGE,PAUSE);
                        PAUSE.draw(spriteBatch,TUATRIAL,TIMER);
                    }
                    break;

                case 6:
                case 60:
                    BACKDRAW.Draw(spriteBatch, BLACKOUT, KEYINPUT);
                    STAGE.Draw(spriteBatch, CLEAR, BACKDRAW, BLACKOUT);
                    ACTMAIN.Draw(spriteBatch, PLAYER, Color.White, 0);
                    ACTMAIN.Draw(spriteBatch, PLAYER2, new Color(50, 50, 50), 1);
                    CLEAR.draw(spriteBatch,TIMER,STAGENAME,SAVEDATA,PAUSE,STAGECHOOSE.cursor);
                    TIMER.draw(spriteBatch, STAGENAME, STAGE, CLEAR, STAGECHOOSE.cursor);

                    break;
                case 65:
                case 66:
                    BACKDRAW.Draw(spriteBatch, BLACKOUT, KEYINPUT);
                    STAGE.Draw(spriteBatch, CLEAR, BACKDRAW, BLACKOUT);
                    ACTMAIN.Draw(spriteBatch, PLAYER, Color.White, 0);
                    ACTMAIN.Draw(spriteBatch, PLAYER2, new Color(50, 50, 50), 1);
                    CLEAR.draw(spriteBatch,TIMER, STAGENAME, SAVEDATA, PAUSE, STAGECHOOSE.cursor);
                    TIMER.draw(spriteBatch, STAGENAME, STAGE, CLEAR, STAGECHOOSE.cursor);
                    break;

                case 1000:
                    STAGE.mapDraw(spriteBatch, Define.CHIP_SIZE, 0, 0);
                    EDITMORD.draw(spriteBatch);
                    break;
            }

            BLACKOUT.draw(spriteBatch); //BlackOut.cs

            // The tutorial draws after BLACKOUT so it stays visible over the fade.
            if (mainstep == 41)
            {
                TUATRIAL.guideDraw(spriteBatch);//--チュートリアル-- 
                TUATMOVE.draw(spriteBatch,ACTMAIN,STAGE,PAUSE);
            }

                spriteBatch.End();

            base.Draw(gameTime);
        }
    }
}
