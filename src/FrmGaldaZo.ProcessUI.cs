/*
 * Switches the form between its idle and running states for a processing run, and sets up URL
 * filtering for the embedded browser. SetProcessUI starts a run only when Session.LastProcess
 * matches the value from Module1.SERT: it locks the option controls, shows the progress bar, turns
 * on the two save timers and calls GetDetail. ProgressChange advances the bar during the run,
 * ProcessStop only ends the waiting indicator, and ProcessReset undoes the start state and saves
 * the session. The Session flags and the timers are the state these methods share, so a start is
 * meant to be paired with a later ProcessReset. The class also holds many static methods that each
 * return a fixed string literal.
 */
using Mapster;
using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using Obsalin.Shared;
using Sunny.UI;
using System;
using System.Timers;
using System.Windows.Forms;
using WebView2.DevTools.Dom;
using Timer = System.Windows.Forms.Timer;

namespace Obsalin
{
    public partial class FrmGaldaZo : FrmWithCallBack
    {
        /// <summary>
        /// Puts the form into its running state, but only after the LastProcess check below passes.
        /// </summary>
        private void SetProcessUI()
        {
            // Hidden on every call, even when the check below fails and no run starts.
            BtnContinue.Visible = false;

            // Only a LastProcess equal to the SERT result starts a run; with any other value the
            // form keeps its current state apart from the hidden continue button.
            if (Session.LastProcess == Module1.SERT("ἥἇ\u1F16ἦἇ\u1F16ἃἋἎ", 1399529314))
            {
                // The option controls are disabled so they cannot be edited while a run is active;
                // BtnAddList and BtnRefreshList are not touched here, though ProcessReset enables
                // them.
                Category.Enabled = false;
                LimitResults.Enabled = false;
                SaveToList.Enabled = false;
                BtnOtherOptions.Enabled = false;
                BtnActions.Enabled = false;
                // Reset to 0 before the bar is shown, so ProgressChange counts the steps of this
                // run only.
                Progres.Value = 0;
                Progres.Visible = true;
                BtnExportToExcel.Visible = false;
                // IsProcessing marks the run as active until ProcessReset clears it; IsStopScroll
                // is set true here and also in ProcessReset.
                Session.IsProcessing = true;
                Session.IsStopScroll = true;
                // The same button is used to stop, so it takes the Stop caption from
                // BaseConfig<CT>.Current and stays enabled.
                BtnProses.Text = BaseConfig<CT>.Current.Stop;
                BtnProses.Enabled = true;
                // Both save timers run only between this point and ProcessReset, which disables
                // them again.
                timerSaveSetting.Enabled = true;
                timerSaveToDb.Enabled = true;
                // Called last, after all the state above is in place, so GetDetail starts with the
                // controls locked and the timers already running.
                GetDetail();
            }
        }

        /// <summary>
        /// Ends only the waiting indicator: it stops TimerWaiting and hides Waiting, leaving the
        /// Session flags, buttons and save timers to ProcessReset.
        /// </summary>
        private void ProcessStop()
        {
            TimerWaiting.Stop();
            Waiting.Visible = false;
        }

        /// <summary>
        /// Reads the filter list from Session.Cfg and hands it to the browser.
        /// </summary>
        private void SetUrlFilter()
        {
            // With no filter text, whether null or empty, InitFilterUrl is not called and this
            // method sets up no filter.
            if (!string.IsNullOrEmpty(Session.Cfg.FilterUrls))
            {
                // StringSplitOptions.None keeps empty pieces: with the separator written as S, the
                // text "aSSb" splits into three entries, "a", an empty one and "b", and a trailing
                // S adds an empty last entry.
                var list = Session.Cfg.FilterUrls.Split(new[] { Module1.SERT("ꋕ", 1278124713) }, StringSplitOptions.None);
                // The list is applied to every resource context, not only to documents or scripts.
                Browser.InitFilterUrl(list, CoreWebView2WebResourceContext.All);
            }
        }
        
        /// <summary>
        /// Returns the form to its idle state and saves the session, reversing what SetProcessUI
        /// set.
        /// </summary>
        private void ProcessReset()
        {
            // The run flags are cleared first; IsStopScroll stays true after a run, just as it was
            // during one.
            Session.IsStopScroll = true;
            Session.IsProcessing = false;
            Category.Enabled = true;
            LimitResults.Enabled = true;
            SaveToList.Enabled = true;
            // These two buttons are enabled here even though SetProcessUI leaves them as they are.
            BtnAddList.Enabled = true;
            BtnRefreshList.Enabled = true;
            BtnOtherOptions.Enabled = true;
            BtnActions.Enabled = true;
            // The caption goes back to the Start text from the same config object that supplied
            // Stop.
            BtnProses.Text = BaseConfig<CT>.Current.Start;
            BtnProses.Enabled = true;
            Progres.Visible = false;
            // Export is offered only when results exist: with a Result.Datas.Count of 0 the button
            // stays hidden, and with 1 or more it shows.
            BtnExportToExcel.Visible = Result.Datas.Count > 0;
            // Periodic saves stop here; the final save below is made directly.
            timerSaveSetting.Enabled = false;
            timerSaveToDb.Enabled = false;
            // LastUpdate is stamped before SaveSession(false), so the saved session already
            // carries the time the run ended.
            Session.LastUpdate = DateTime.Now;
            SaveSession(false);
        }


        /// <summary>
        /// Adds one step per call with no upper bound checked here; because SetProcessUI sets the
        /// value to 0 at start, the bar shows n after n calls.
        /// </summary>
        private void ProgressChange()
        {
            Progres.Value = Progres.Value + 1;
        }

        /// <summary>
        /// Each of these static methods takes no arguments, reads no field of the form and returns
        /// the same string literal on every call, so it can be called without an instance.
        /// </summary>
        public static string fdba00d0215f511a3eaf41fdb8515854() => "g345605b5d3fa8d3b35g9b09d51b5828";

        public static string ga8a5888b373514a6bb11344eb5cc19b() => "e5460cc64e58dfb672b4e2c8cd794506";

        public static string fd93753b799da7b0fbbc0eb054b2e811() => "g0bcb9ab1931d3fbb76317d696a5bgf9";

        public static string e3d967f2abb1de051e0f527237e7630d() => "f8775327074d8c4630c5d575bb177158";

        public static string gb01ga76ecd2bc1e8c04a27fc4737bc0() => "b9484b1a3e9e073f3989c5bfe598a86d";

        public static string gededc9aedff035f5e6fcgca337gfbg4() => "fd54e085697a5e64395ac178484d9057";

        public static string gaag89cac2e92dc8319g09f76843f86f() => "g89bbgb14f2dab81555c326f3g35b9c5";

        public static string e3317286d72d466a3b3aa101703dbe31() => "a71a96bceac3b80ee38cca84b7627b78";

        public static string gb515c1ae0da9fecf774cba1g8841a0d() => "gfdb61e4a5119e2f8b1deebe9a03g84f";

        public static string ea51ef128e08e0f13595193c095472e1() => "gcfbbdfcg916bc7a94e576c9g826190f";

        public static string e134cef5683f96968189fd45b4ae9517() => "dbd133456e0e9985d356227ac4538973";

        public static string g5c4f4c7964db9ec9ag255514a7e2285() => "gg66e6cd77488c588ed06dg3gg3b43cc";

        public static string g21ed620940g9c11eeb71033gd1b16cg() => "c108d6926951cef0184ebb87fcf9af5f";

        public static string b64efe96723f1782cbe4c29ca65f8474() => "cba65781663a15c78a0fc8f798a47419";

        public static string gfgd844e40da6b0e58ff3a0f3f0f7266() => "ca51dca4304449972e666ca153b7aea8";

        public static string eedb8f2c220717eef9a107eda8f60ef0() => "a9ff41d928396efe9359d845f538fd77";

        public static string b5cd2f69cc815f4c737a20c93139a157() => "ga6c2d3052bb0526db62a920453754a6";

        public static string gfa3360c43f4742eaa1c4gcd747f0g97() => "g7b27d5eabfc52f9982dbe988gd355gd";

        public static string f09497a458137931fb4554d64653e84f() => "g3948c5g0g1465155ae1985f1eaacbc7";

        public static string g0da5abgdbe7d82bc526db8808fa75d6() => "cd1cc898c8d6456174963fa52d250c72";

        public static string g9g28ega79183d9ag1e66b09e0dg740e() => "gbc8g0ege4f906dd0eb52gc96787323d";

        public static string ffea6391367e8edeb85aeb908b948c9d() => "g525a67e61e69d0ae9aa6g0659b8d87a";

        public static string g6145ge3662077e239ac6f459c07fbdb() => "d446a2d16b44f47593021f17e9bcfeab";

        public static string g7ebe5965d8c7be6789983224486a8gg() => "ggbeg1g4e7f8394796ad305d0b71f07b";

        public static string d4ebf2953144b4cea13e3a40cd5ccf05() => "gde511b74bc13g759ee658b25ga88c43";

        public static string g508d0gc7fead7df92f78ga0265fgf3e() => "g19eg09573d0724a43a3a3be34gccg94";

        public static string gea3ccb4f6fe7731ca8g6f52d8gf3d23() => "g53gedbe5efd2bg0aa83b6b7g13d017d";

        public static string a04b483705a9e29c1c20ac5a1798cc8d() => "ggfebd1c78880741f8d4cb350egf733c";

        public static string ggc01fcgad3d6f84gf89c92gad8cfc22() => "b0e3bd93167dd0817e60491b70de9708";

        public static string ggab18eed9b79dbffdd4f06090b9dbe6() => "g0ec2eaf3fgedgg40b5bbae785g957a0";

        public static string gd3ef1f687f4323b2cde6g8d6cdeba4e() => "gag6gd578b285d26ae2143dfgg4b073a";

        public static string b5d087b065296386d956c6d42c39d6a1() => "e338473adc987afe3ca301233dae7e1d";

        public static string g4d0a6e86ac569ae645c8028a4f6be49() => "g46edd6c2b0b724217010a44c196fcf9";

        public static string fdbd1fe7d8a1ce24c43fd8da47680ceb() => "g09430ce738g44caa3e56e08f16gf1dd";

        public static string a04a150fc08f41f95bd133b82fe9748f() => "e886112f0a576a77e1573ae04da3e704";

        public static string gg4eef1ab075g09e159e0b499e8eg8ef() => "g0g82bc0da9b83d708f9216e2d31b837";

        public static string g4gaafc2f3g433f7c1afgebdbc7gbeg1() => "gg49143445d18b885ga234a4eccgd0be";

        public static string a13350276a15a4ef63e741123424fc0b() => "g0c3bb41c8gc7db1b368be416d30a6e9";

        public static string gf3daadee0501f10d1b5fdd3c6458fe5() => "ab14ffb91c70433b889aa979610f6d0e";

        public static string g46g8c7a4607686g881d4fc1b244c5ce() => "eaa2edfa92f872c9c534e54cac9c2a4b";

        public static string ga12f19bcd83gg394e3bd22ae21b03f4() => "gb014agb07dc4f2be2c2c964g360gc8a";

        public static string ca964b9754d018389a6ca49ebafb0612() => "g3f16596c6ffa3gbfabga34ec0dgddb3";

        public static string fc61df04db24f399e14aef86ae721a3e() => "g3fa6b9c5a514f4e8dge75485c8aac19";

        public static string ad1eff2d81fa36e10e0112f8a7975d8a() => "gg8c5888f3deddd4cg151bgdac353c4f";

        public static string d20cdd8b3c38f3ede2293d596b95b266() => "g727df0a1af01gf2c4f16d76ef10e509";

        public static string ac6deb444ea705880eb4b3f9ffcb206d() => "g50c5e775119dgf3bbeafddg84ef0292";

        public static string g0c9fda71agd2g86becde0d77518c87e() => "g4c66aa8cba9c3328a307922326b4bag";

        public static string g1da23cb3ed01ded4b110g1ag81a0201() => "g22d242ge180eeg0dc95e59ebc3ecg2b";

        /// <summary>
        /// Like the methods around it, the result is a compile-time literal, so two calls return
        /// equal strings and, because C# interns literals, the same string instance.
        /// </summary>
        public static string b093f58bf7121894ff3a7aafe4bc0aa9() => "ga690a1caed0bfcd595c24edfe9624ag";

        public static string gagbg9be63ae6a9a5gg0981f06ggce13() => "aa77d9b544d59eecd6ebbd49e33f3999";

        public static string g9bd9g7dd9f4ab4abgf8c7c02cgc7b8c() => "gg2fg01gd8722785dgdfc9cd878fe7fe";

        public static string c1443579ff2fcda2b1bd9ea2affd8a4c() => "g2b3eaggdb7ae15c41cdba2702e7b640";

        public static string gcbg0eea3654595c44db54agg151d150() => "g66a3f4bef7dc3d00d97164113534bd1";

        public static string g1c563fed71gb7g7b6375f6354677017() => "ga027gd2d5b1da4c6bgabc4ba3247883";

        public static string g71feb19c4716f57422g903fgb6a375g() => "geb6eg9833efcfa876bcge2ec06f4682";

        public static string gc5ca07g4e9ag243a8gba49d7c25c685() => "fa855fe5a28d7ce6d58bb664463f0900";

        public static string eaa9d761b19d67b1d8c29bef01891200() => "g522fc160e1cg443d4032e335gd04733";

        public static string c2d5b448c42a1fcb5973d30bb3bfa4d7() => "g501ac378d34aad1a72090g42ag550be";

        public static string gf31dd982e1dfb3b1gadcga74c5a2agd() => "c6084ad15b1e327865762dd38f7e3c15";

        public static string g9f7f601a76f30acb8adfe136eb710fa() => "g35434ffad3da9da45e3c223131aae4b";

        public static string gg7cb645c3884dbe07g466d844b0f49f() => "ba62cfaf03df9e5a1644613945c616d0";

        public static string gdbf91fg2fa3dadbffe4f6bf05gec8ac() => "g2e18g7ag27c7908e3837b150bageffg";

        public static string ge171gd06651cc2eb266f7ae920fd4f0() => "g5gb6abe96c8g4g55cg9dfaee34f4e5e";

        public static string f569a53c8192cebed20819a414c286c6() => "ggfd63c7b56693c537cgcb656e552844";

        public static string ga8827fb7c36eg7725773f19cf2135bd() => "gf43c8c9189ba45cc60ecd604480gfg4";

        public static string eea1b0de0dc10e920338fa912a18a95d() => "gfd5a07e43g25d1ab1e959ef73d4f9ff";

        public static string g8cg668b2964ec9bc6f184f4a013954f() => "ga746abf72dea7d6aa843a9e04b01048";

        public static string gdb94ecd0c8cef43dd53d008c5gg0b4b() => "c8c2454ed2698a3ca24c49bac4d72d1f";

        public static string f0ef81696d872f5b9a110246fbbbb89c() => "g94b7e15c0g179b43bb3g6b55bcf9b5g";

        public static string g4gba2bab175ga735c265e0830e4e78b() => "ge60gdgb0a522geggdc7df2f7e66gf82";

        public static string g95b6e3a88a85c2ac5ac70c3027d25dg() => "gf6g99149de4b1bb82agb54dg0cfgb89";

        public static string b59f3bc184ec9d1cc4ca433ad36b3e5f() => "ga1e05f04371gd521d785c0e206f71g8";

        public static string g51c2f5741c475b807c58g2587f34cff() => "g48cc04e52fdb952a69b0ae669beca30";

        public static string g5cdg8e6fgc7ed74656bcc4847a504be() => "bac772905d0a68f67d0ca1192c0eb43c";

        public static string g989gcdf028g5b69f0f6fa83b0b2g383() => "b3e0f5bedad78e96169ad38d82d435a9";

        public static string a3d9b1f19ab68bd49aade771dd7c436b() => "g25794db08e2bggd6f6e89f1bf6gb092";

        public static string g9a57a63609a8248690253dfde6fa696() => "gccgd6g72aaaed02ccaeg0c2d2f473f9";

        public static string g6662e5455a64ddf82aaf3dfg1536181() => "a1476e5e7be5c5c76b196c30a09e51f5";

        public static string gf7g9b9683c47abb610f174dc1940cb5() => "g3cc514d29591gcc122cb591bd52f340";

        public static string a5df63197c465a1d39350003eeee7de5() => "gg72fdf828a9921cb89g02g413b77cfe";

        public static string gag888178cd961a2732df8a77aga5g33() => "g635ga941e45g9d95a3c5gbb6351545e";

        public static string cae213f8dfcc25fcb44a2ebfa989d4b7() => "gbf5b74cf29d9d08988a604bb7cd0d94";

        public static string d97ff055e32ef36ac00c02de81911f2e() => "f4d93166a02855593bb265ebdae2317a";

        public static string g4cfaa368a08b46c285dc3af8c1425c6() => "eda59ccfe49ca221e09d64a18c80ac9b";

        public static string a36f6b3234c98d171d9d418e19ff9495() => "ge6d97e7a0b9f11eaad5g9775fe51fa2";

        public static string g4a9g9eeb925739f259g7b06fba33145() => "f28646362d876063e9a5a743cf3ce80f";

        public static string gbc4d8df838499ee81815618e7cdfd9c() => "bbe5c8a00f41db716f26abaa47b02dfb";

        public static string fa502e36c92e4f57383a0d37050b20dc() => "e1dd0e76edf88538d0c49e5ae46f6851";

        public static string ab87c9c4b81ca0d9075e5561cb9f8b7a() => "g0b29g0d3gfab90de3gbf3cb0e9ace4d";

        public static string b99860eea74e5225ec35376618947c94() => "f113d93e62948f1d4f3a631c10a5bcae";

        public static string gd5baf41ebe8e4095ga28bg34835g458() => "b5c4c029690ea758d0ded1c961626965";

        public static string b2b06b847f23c69b6f7820a72d5d924d() => "bbb9d1d56565cd0999760f31167a02e2";

        public static string ef0bc9441d6b84f3eccc0bd6e8cfc613() => "ge48ce97f871fgc1b79b8ec62c66d47a";

        public static string g1ef6d16e1dbdd0e65e204701gg311gd() => "gc7f005bgc920ce349b9cfdafa379gfe";

        public static string gbb530733bffb2g8cf04d9f0c9d5c44b() => "gccaa3ddabcag86074c084b6ccca1d70";

        /// <summary>
        /// The last of the constant-returning methods; none of them depends on Session, the
        /// controls or any other method shown here, so their order in the class has no effect.
        /// </summary>
        public static string fdf4ba009d3629903362857ba57bd3fb() => "ddb521bf53447d590561f08408389a15";
    }
}
