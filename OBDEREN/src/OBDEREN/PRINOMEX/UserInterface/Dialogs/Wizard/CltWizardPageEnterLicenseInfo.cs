/*
 * Checks the contact details typed into a wizard page and enables the request button only when
 * they pass. The designer part builds five text boxes, the request button, a hidden pair of
 * license radio buttons with a checkbox, and an error provider. Every text box's TextChanged and
 * the checkbox's CheckedChanged call updateValidInfo. That method recomputes everything from the
 * current box contents each time: it requires non-empty fields and matching email boxes, parses
 * the address with MailAddress, and rejects domains found in two hard-coded lists. It then sets
 * the box colours, the error icon and the button state. The lists are built on the first domain
 * lookup and kept for the life of the page; a click on the enabled button passes the page on
 * through mAdvancer.Next, and the typed values are read back through the read-only properties.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace OBDEREN.PRINOMEX.UserInterface.Dialogs.Wizard
{
    public partial class CltWizardPageEnterLicenseInfo : CltWizardPaneBase
    {
        /// <summary>
        /// Holds the domain part of addresses to reject, each with its leading '@' kept, because
        /// atEmail returns the domain with the '@' still attached. It stays null until setupLists
        /// runs. A match makes updateValidInfo show the message asking for a corporate address.
        /// </summary>
        List<string> _nonCorporateEmailDomains = null;
        /// <summary>
        /// Same format as the list above; a match gives the one-time address message instead. Its
        /// null state is the only flag setupLists tests, so it must be assigned after the other
        /// list is filled.
        /// </summary>
        List<string> _onetimeEmailDomains = null;        

        /// <summary>
        /// The request button starts disabled in the designer and is enabled only by
        /// updateValidInfo, which runs only when the user edits a box or ticks the checkbox.
        /// </summary>
        public CltWizardPageEnterLicenseInfo()
        {
            // No validation runs during construction, so both email boxes keep the designer's
            // default background and no error icon shows. They turn pink only after the first edit
            // of any box.
            InitializeComponent();
        }

        /// <summary>
        /// The title is a fixed string that does not change with the page's state or the license
        /// option chosen.
        /// </summary>
        public override string Title
        {
            get { return "Enter Contact Info and Select License Type"; }
        }

        /// <summary>
        /// Each of these properties returns the raw box text as typed, with no trimming. It has not
        /// been re-validated, so it is only known to be valid while the request button is enabled.
        /// </summary>
        public string FromEmail
        {
            // Only txtEmail is exposed; the confirmation box is never read outside
            // updateValidInfo. While the button is enabled the two are equal, so the choice does
            // not matter then.
            get
            {
                return txtEmail.Text;
            }
        }

        public string FirstName
        {
            get { return txtFirstName.Text; }
        }

        public string LastName
        {
            get { return txtLastName.Text; }
        }

        /// <summary>
        /// Reads txtCompany, the box under the "Company" label; like the other properties it
        /// performs no check of its own.
        /// </summary>
        public string LicenseCompanyName
        {
            get { return txtCompany.Text; }
        }

        /// <summary>
        /// This one handler is wired to all five text boxes, so any edit re-runs the whole
        /// validation.
        /// </summary>
        private void txtFirstName_TextChanged(object sender, EventArgs e)
        {
            // updateValidInfo reads every box directly, so the handler does not depend on which of
            // the five boxes raised the event. Each keystroke costs one full validation pass,
            // including one MailAddress parse and up to two list lookups.
            updateValidInfo();
            TextBox textBox = sender as TextBox;
        }

        void updateValidInfo()
        {
            // An entry made only of spaces passes these empty checks. The email pair is compared
            // exactly, so a trailing space or a case difference in one box counts as a mismatch.
            bool valid = txtFirstName.Text != string.Empty
                            && txtLastName.Text != string.Empty
                            && txtEmail.Text != string.Empty
                            && txtEmail.Text == txtEmailConfirm.Text
                            && txtCompany.Text != string.Empty;
            // The extra checkbox requirement applies only while the NDA option is checked. In the
            // designer that option starts disabled and hidden, and the public option starts
            // checked.
            if (radioButtonNDA.Checked)
            {
                // This step can only narrow valid. A ticked checkbox never makes otherwise failing
                // input pass, and when the public option is checked the checkbox state is ignored.
                valid = valid && chkValidUser.Checked;
            }

            // This is kept apart from valid so the confirm box can be coloured on its own,
            // whatever the state of the name and company fields.
            bool confirmed = txtEmail.Text == txtEmailConfirm.Text;

            // This default message is left in place when the parse throws or yields no address. It
            // is shown only if the text contains an '@'.
            string message = "Email Address is not valid";
            // Starting at false means any path that leaves the try block early, through an
            // exception, counts as a failed address.
            bool validAddress = false;
            // This is checked before parsing so that no error icon appears while the user has
            // typed only part of an address and no '@' yet.
            bool containsAt = txtEmail.Text.Contains("@");
            // Both list lookups run inside the same try, so setupLists is first triggered from
            // here, on the first edit whose text parses as an address.
            try
            {
                // The MailAddress constructor throws on empty or malformed input. The empty catch
                // below turns any throw into validAddress staying false, with the default message.
                var addr = new System.Net.Mail.MailAddress(txtEmail.Text);
                // The lists are checked in order: one-time domains first, then non-corporate ones.
                // The first hit decides the message, so a domain on both lists reports the
                // one-time message.
                validAddress = addr.Address != null;
                // Each later stage runs only while validAddress is still true, so at most one of
                // the two specific messages can replace the default.
                if(validAddress)
                {
                    // The full parsed address is passed in; isOneTimeEmail cuts it down to
                    // "@domain" through atEmail before the lookup.
                    validAddress = !isOneTimeEmail(addr.Address);
                    if(!validAddress)
                    {
                        // This message is reached only for an address that parsed, so the icon for
                        // it appears only once the text contains an '@'.
                        message = "One time email addresses are not supported";
                    }
                }
                if(validAddress)
                {
                    // Skipped when the one-time check already failed, so the one-time message is
                    // never overwritten by this one.
                    validAddress = !isNonCorporateEmail(addr.Address);
                    if(!validAddress)
                    {
                        // Shown for any parsed address whose exact domain is in the non-corporate
                        // list, however well-formed the rest of the address is.
                        message = "An email address from a corporation is required";
                    }
                }
            }
            catch { }

            // The email box turns pink whenever the address fails, including while it is still
            // empty or partly typed.
            txtEmail.BackColor = validAddress ? SystemColors.Window : Color.Pink;

            // The error icon is shown only once an '@' has been typed, so a bare partial entry is
            // coloured but not flagged. Passing null below clears any earlier icon.
            if (!validAddress && containsAt)
            {
                // SetError attaches the message to the icon next to txtEmail, and a later call
                // replaces the text. So the icon always shows the message from the most recent
                // pass.
                errorProvider1.SetError(txtEmail, message);
                // BlinkStyle belongs to the provider as a whole, not to txtEmail alone, and is set
                // again on every failing pass. AlwaysBlink keeps the icon blinking for as long as
                // it is shown.
                errorProvider1.BlinkStyle = ErrorBlinkStyle.AlwaysBlink;
            }
            else
            {
                // This branch also runs for a valid address, and for text with no '@' at all, so
                // partial input never keeps an icon left from an earlier pass.
                errorProvider1.SetError(txtEmail, null);
            }

            // The button is enabled only if all fields are filled, the two emails match, the
            // address has an '@', it parses, and its domain is on neither list.
            valid = valid && containsAt && validAddress;
            
            // The confirm box is pink whenever the main address fails, even if the two entries
            // match.
            txtEmailConfirm.BackColor = (validAddress && confirmed) ? SystemColors.Window : Color.Pink;

            // This is the only place in the class that turns the button on; every path through
            // this method ends here and assigns it, so the state always matches the latest pass.
            btnSendRequest.Enabled = valid;
        }

        /// <summary>
        /// Both lists are built lazily, on the first domain lookup. Only _onetimeEmailDomains is
        /// tested, and it is assigned last, so both lists always exist after the first call.
        /// Duplicate entries do no harm, since the lists are used only for Contains lookups.
        /// </summary>
        void setupLists()
        {
            // The null test makes every call after the first cost only one comparison. Both lookup
            // methods call this before reading either list.
            if (_onetimeEmailDomains == null)
            {
                _nonCorporateEmailDomains = new List<string>();

                // Each entry must be "@" plus the exact domain, because lookups compare whole
                // strings against the output of atEmail. An entry written without its '@' would
                // never match anything.
                _nonCorporateEmailDomains.AddRange(new string[] { 
                    "@gmail.com",
                    "@yahoo.com",
                    "@hotmail.com",
                    "@bigfoot.com",
                    "@sisna.com",
                    "@reikofan.com",
                    "@devilhand.com",
                    "@mcdrop.com",
                    "@related2u.com",
                    "@sharebot.net",
                    "@hooley.com",
                    "@perfectmail.com",
                    "@quikmail.com",
                    "@privacy-9.com",
                    "@ysef.com",
                    "@febnastuff.com",
                    "@fixedsystems.com",
                    "@boximail.com",
                    "@b-topenquarz.honor.us",
                    "@quillcrafter.com",
                    "@brity.com",
                    "@drulg.com",
                    "@qumail.net",
                    "@boot.rejaw.com",
                    "@rmqkr.net",
                    "@boha.com",
                    "@this.com",
                    "@meCAbtu.com",
                    "@bout.it",
                    "@bequick.com",
                    "@lackmail.net",
                    "@castle.cloud",
                    "@aon.at",
                    "@here-to-serve.best",
                    "@nevermin.de",
                    "@interfree.it",
                    "@gcbc.co.ve",
                    "@pinoymail.com",
                    "@o2.pl",
                    "@scbeg.com",
                    "@gmail.co.uk",
                    "@mixmail.com",
                    "@balexa.com",
                    "@gbag.it",
                    "@velocatravel.com",
                    "@artistsmail.com",
                    "@admstudio.com",
                    "@points.com",
                    "@alflanet.com",
                    "@sigmapage.com",
                    "@upong.net",
                    "@liquisearch.com",
                    "@franklyn.com",
                    "@azoomail.com",
                    "@myotherbox.net",
                    "@mailfly.com",
                    "@freenet.hu",
                    "@tech2.cf",
                    "@rdu6.ugasow.com",
                    "@sample-host01.example",
                    "@codsbestgame.com",
                    "@spigotboard.com",
                    "@5zsh.com",
                    "@paukin.com",
                    "@aol.com",
                    "@musicaeverde.com",
                    "@yopmail.com",
                    "@hddnlb.info",
                    "@sikomail.com",
                    "@darkonlinefare.com",
                    "@comcast.net",
                    "@chatai.us",
                    "@advokatanwalt.name",
                    "@only-friends.ml",
                    "@redsea.mooo.com",
                    "@mail.co",
                    "@thecannabagel.com",
                    "@msn.com",
                    "@post.skri.bg",
                    "@lentetayangampang.biz",
                    "@chamiracraft.com",
                    "@geek4fun.do.am",
                    "@winston-affiliate.online",
                    "@marketmesssage.biz",
                    "@orange.fr",
                    "@hyperreact.com",
                    "@eudoralink.com",
                    "@protablis.com",
                    "@imail.ovh",
                    "@joystickcasino77.top",
                    "@bestoff.bid",
                    "@taskhuman.us",
                    "@emltmp.com",
                    "@crpepper.net",
                    "@oldsoweirdo.com",
                    "@0wnd.net",
                    "@xm26.net",
                    "@qashimasu.com",
                    "@doanart.com",
                    "@getpocketsell.com",
                    "@wwjmp.com",
                    "@123point.com",
                    "@redsofa.net",
                    "@boomzbox.com",
                    "@martindalemail.com",
                    "@siempre.com",
                    "@verizon.net",
                    "@fyii.de",
                    "@pp.inet.fi",
                    "@sohoes.com",
                    "@padillasteez.net",
                    "@canada-druginfo.com",
                    "@grat0rio.com",
                    "@jekuwerb.com",
                    "@postvii.bg",
                    "@fenes.com",
                    "@legacyclothingonline.net",
                    "@spacetravelling.tk",
                    "@rr.com",
                    "@kaka.emailkaka.tk",
                    "@ix.netcom.com",
                    "@coldzz.mobi",
                    "@thefenderfiles.com",
                    "@email.net",
                    "@uggwork.xyz",
                    "@jpbestlogistics.com",
                    "@jpbestlogistics.com",
                    "@bwnbsdrp0236.net",
                    "@mail.bg",
                    "@stcp.net",
                    "@compro.net",
                    "@flowerarium.com",
                    "@espadarmada.com",
                    "@winaonline.com",
                    "@workplaceb.com",
                    "@amexamolbg.com",
                    "@typermax.pro",
                    "@sand33ch.org",
                    "@sand33ch.org",
                    "@natemart.ml",
                    "@lisys.ru",
                    "@ymail.com",
                    "@mediprice.ro",
                    "@smirkingmonkey.com",
                    "@buyingadderall.net",
                    "@ncbunited.club",
                    "@getuotmail.com",
                    "@java-forum.org",
                    "@grr252.ru",
                    "@lastafairline.xyz",
                    "@ccinsta.click",
                    "@bitsandbeans.club",
                    "@playcorner.cf",
                    "@skate-ramp.ru",
                    "@sanmiguelcoffee.com",
                    "@arkusetur.com",
                    "@sample-host02.example",
                    "@32td.net",
                    "@fornidriver.info",
                    "@heloplay.com",
                    "@sham.hr",
                    "@gohiper.net",
                    "@live.com",
                    "@smartmailhost.com",
                    "@hello-world.online",
                    "@gitarzysta.biz",
                    "@pickup-motorsports.com",
                    "@cryptoenter.online",
                    "@ox7psx36.ziz.pw",
                    "@andcvdfdb3d8ba9dc7e.tk",
                    "@complifix.com",
                    "@hopbtcair.online",
                    "@hjj.eu.org",
                    "@ukmail.org",
                    "@sample-host03.example",
                    "@sox.rs",
                    "@hawaiidockandforklift.com",
                    "@modernwotstuff.com",
                    "@goscloud.uk",
                    "@mailboxly.com",
                    "@shortmail.net",
                    "@jdw.ro",
                    "@jdw.ro",
                    "@gameslute.com",
                    "@rustymail.net",
                    "@waytolearn.xyz",
                    "@tinyninja.net",
                    "@cloudvpsserver.download",
                    "@minasrl.com",
                    "@keemail.me",
                    "@mailin8r.com",
                    "@usbphysics.com.au",
                    "@shotmail.ru",
                    "@icst.pro",
                    "@fabsystem.icu",
                    "@mohokwe.com",
                    "@zeta-telecom.com",
                    "@foxmail.com",
                    "@vigorlab.com",
                    "@josnn.com",
                    "@vpsblog.ir",
                    "@kadens.org",
                    "@supvpn24.click",
                    "@peperonity.com",
                    "@alcimds.com",
                    "@mbx.cc",
                    "@aboundingmovement.com",
                    "@haruvc.net",
                    "@wwcoatepoxyfloors.com",
                    "@moybaryga.ru",
                    "@mercjogrupo.com",
                    "@hodelpodel1.online",
                    "@picklemail.cf",
                    "@timing-designshop.com",
                    "@tepkinsusa.com",
                    "@grassroofsdirect.com",
                    "@brandeds.com",
                    "@sample-host04.example",
                    "@laosiji.com",
                    "@pancensor.ga",
                    "@juicemail.net",
                    "@rcsc.me",
                    "@microup.org",
                    "@bitcoinminerz.site",
                    "@4technoban.ga",
                    "@cartelmail.ml",
                    "@secure-mail.cc",
                    "@coist.ch",
                    "@kokoreques.net",
                    "@freakbugs.com",
                    "@thrivethrift.com",
                    "@mail.skillmaker.net",
                    "@blackbazi.pw",
                    "@mailmilk.net",
                    "@damxfckhu.ga",
                    "@smanga.in",
                    "@ulb.es",
                    "@cvsseswbnbfu36a.freeff.ru",
                    "@cautionsheriff.xyz",
                    "@sdctrlnkdkijeq.xpl.pw",
                    "@moreniche.com",
                    "@halyava.ru",
                    "@nox001.com",
                    "@manyshadesofmel.com",
                    "@sample-host05.example",
                    "@jobsmail.info",
                    "@shadetrust.net",
                    "@wuzrwk.com",
                    "@aldetalk.com.br",
                    "@neomail.pl",
                    "@kostdaddy.com",
                    "@live.fr",
                    "@ohwbsites.net",
                    "@hauangtophot.com",
                    "@clixser.com",
                    "@richapro.de",
                    "@masama-perenesl.ru",
                    "@restaurantcoupon.org",
                    "@imgmine.net",
                    "@boyking.ru",
                    "@stripmail.com",
                    "@volumog.com",
                    "@sample-host06.example",
                    "@eularali.com",
                    "@pronoticias.net",
                    "@amoospicks.com",
                    "@mkaing.com",
                    "@logisticsofficesupplies.com",
                    "@crwd.ro",
                    "@dropmail.me",
                    "@281mail.com",
                    "@bluerosesparkwedding.com",
                    "@oi.com.br",
                    "@homelife.ml",
                    "@mail2191.top",
                    "@dejavapark.bid",
                    "@plu3.ovh",
                    "@apkwldr.us",
                    "@magnopllc.com",
                    "@what-minecraft.ru",
                    "@postino.it",
                    "@techtonicwear.com",
                    "@ilome.net",
                    "@save-email.net",
                    "@wdi.ro",
                    "@nocxo.com",
                    "@pokwln.website",
                    "@aceronet.net",
                    "@zykyr.com",
                    "@when.sk",
                    "@awdrt.com",
                    "@xweibo.cn",
                    "@sample-host07.example",
                    "@vmpobloco.ga",
                    "@fly-sky-vpndowwn.online",
                    "@手机导航网.com",
                    "@eyelashmask.us",
                    "@postmail.net",
                    "@distreao.ml",
                    "@dlc7swa82949.com",
                    "@smileepages.com",
                    "@toolwork.rocks",
                    "@czsky.com",
                    "@addedvr486.com",
                    "@casinosporno.ru",
                    "@elektrosalony.pl",
                    "@geneticcannabisseedbank.com",
                    "@tumail.com",
                    "@djtrap.net",
                    "@ts1c9d6df87bd1.dll",
                    "@jikep.tk",
                    "@runbox.top",
                    "@phobya.com",
                    "@sample-host15.example",
                    "@tengmailzysj.icu",
                    "@jewelersalliance.net",
                    "@zinfraed.com",
                    "@kazamail.uk",
                    "@292tgk.net",
                    "@unbrellamail.com",
                    "@otfexchange.ga",
                    "@beaver18.ru",
                    "@realtyboysteam.com",
                    "@mylastlog.pro",
                    "@bhattcorp.com",
                    "@trackm.net",
                    "@art-tronics.cf",
                    "@illuminatedart.com",
                    "@fatwhale.club",
                    "@mx0.11dmail.com",
                    "@designscloud.nl",
                    "@kiti4sale.club",
                    "@sample-host08.example",
                    "@burbleland.com",
                    "@c2k625.com",
                    "@mucbd.tc",
                    "@tfwno.gf",
                    "@freenet.kg",
                    "@xamdam.com",
                    "@topeomier.com",
                    "@internetmarketingu.com",
                    "@gottadoit.funds",
                    "@baepokemon.com",
                    "@borcaja.ga",
                    "@emailbm1.info",
                    "@latinmail.com",
                    "@anaesculaptor.online",
                    "@sample-host09.example",
                    "@sdjf.org",
                    "@jkway.ru",
                    "@sample-host10.example",
                    "@nexpedition.de",
                    "@emaildeolhonoseufilho.club",
                    "@fudsonics.com",
                    "@pznftz.website",
                    "@ello.fr",
                    "@torontomail.com",
                    "@drigger.com",
                    "@dragoncourt.net",
                    "@bpligroup.com",
                    "@townsvilleenclosures.com",
                    "@mail.brdo.ro",
                    "@rixex.com",
                    "@gorrit.xyz",
                    "@mail.spbemail.ru",
                    "@u11e49a3c913831.dll",
                    "@dingoos.de",
                    "@tobshd.xyz",
                    "@neko.kr",
                    "@meow.ink",
                    "@mmusgh0nsrvq.com",
                    "@maileven.com",
                    "@prophetaccessories.com",
                    "@dishmail.in",
                    "@mastertools.org",
                    "@decyl.club",
                    "@uggsbootsoutletstore.us",
                    "@guerrillasara.com",
                    "@emailcap.us",
                    "@badodood.pw",
                    "@ksa.net.sa",
                    "@geewunx.com",
                    "@lvungstoree.ga",
                    "@sample-host11.example",
                    "@mail-temporaire.net",
                    "@hawaiiwomenshalfmarathon.com",
                    "@4kesl.pro",
                    "@sample-host12.example",
                    "@soshareto.com",
                    "@hazardcityphysicaltherapy.com",
                    "@birlikbeschool.com",
                    "@cluefaster.online",
                    "@greatestbestoneeverknew.com",
                    "@bubble.ro",
                    "@flashh.eu",
                    "@toolbox1.rest",
                    "@aerospariau.com",
                    "@ledrenmulherlinda.ml",
                    "@whiteknightcleaningco.com",
                    "@hashvpn.com",
                    "@alphakonto.de",
                    "@hotmail.com.br",
                    "@mymail.infos.st",
                    "@germaine.edu",
                    "@supermali.club",
                    "@alflan.tk",
                    "@sehirsenbot.xyz",
                    "@gossip.hut2.ru",
                    "@pass4mail.cn",
                    "@cox.net",
                    "@viralmails.com",
                    "@ecesysbpo.com",
                    "@unprofound.com",
                    "@beautymagtanning.com",
                    "@hvastudios.com",
                    "@cromeaura.com",
                    "@southfieldbmw.com",
                    "@dsonb.fvds.ru",
                    "@buaphuket.com",
                    "@katpro.com",
                    "@ilahalal2013.net",
                    "@qq.com",
                    "@onetimechoice.com",
                    "@pokemail.net",
                    "@greattinmedia.com",
                    "@uoooo.com",
                    "@kte10hwp2058.net",
                    "@alash.xyz",
                    "@sled-pro.ru",
                    "@sample-host13.example",
                    "@snkmaillandom.gq",
                    "@shioe.com",
                    "@shioe.com",
                    "@royalsaba.org.il",
                    "@timestocome.net",
                    "@acineca.net",
                    "@despoj.ru",
                    "@mayzatv.com",
                    "@mufhome.com",
                    "@mockinity.com",
                    "@hubstar.pro",
                    "@smooth-line.me",
                    "@dunepump.com",
                    "@hexxasoftware.com",
                    "@ucmail.co",
                    "@elsetuati.ga",
                    "@suachua.com",
                    "@kontactbrevler.com",
                    "@nuveno.net",
                    "@nuveno.net",
                    "@calis.cf",
                    "@mydadden.com",
                    "@idps.live",
                    "@roszermina.cf",
                    "@roszermina.cf",
                    "@sample-host14.example",
                    "@pjjkp.com",
                    "@seemwa.xyz",
                    "@getrave.xyz",
                    "@infologainbox.ga",
                    "@iruncard.vip",
                    "@superultra2001.com",
                    "@xuagfuj.pw"
                });
                // Assigned only after the other list is complete, so the field tested above stays
                // null until both lists are fully filled.
                _onetimeEmailDomains = new List<string>();

                // The same entry format applies here. A domain in this list gets the one-time
                // message even if it also appears in the other list.
                _onetimeEmailDomains.AddRange(new string[] { 
                    "@aftam1.club",
                    "@scripted.info",
                    "@ileco.ga",
                    "@zapx.live",
                    "@bKris.net",
                    "@saysis.sa.utwente.nl",
                    "@biht863lig.net",
                    "@zube.org",
                    "@cheapuggsonlineny.net",
                    "@jqtrp.com",
                    "@plunno.com",
                    "@inpaas.com",
                    "@aftam1.club",
                    "@scripted.info",
                    "@easytrashmail.com",
                    "@leasempbus.com",
                    "@cox.ne",
                    "@mail.zp.ua",
                    "@jamplow.com",
                    "@ileco.ga",
                    "@artdreamgirl.com",
                    "@grmail.com",
                    "@ktc67egb3.com",
                    "@bKris.net",
                    "@gmail.con",
                    "@rektum.com",
                    "@rule-30.com",
                    "@pokofly.top",
                    "@mail1.netpaddock.com",
                    "@supunny.com",
                    "@westbys.com",
                    "@kiti4sale.club",
                    "@nattmore.com",
                    "@sghura.com",
                    "@gishpuppy.com",
                    "@lagerlouts.top",
                    "@may.newtoday.ru",
                    "@zapx.live",
                    "@feirlandstorm.com",
                    "@tentarabutatetasah.tk",
                    "@gameum.com",
                    "@mailift.com",
                    "@koone.net",
                    "@neighsf.com",
                    "@wtypkhhrsb.toh.info",
                    "@onedole.com",
                    "@xleboss.uno",
                    "@loawe.com",
                    "@zube.org",
                    "@dazzmanager.ml"
                });
            }
        }

        string atEmail(string address)
        {
            string returnValue = address;
            // IndexOf finds the first '@', so any later '@' in the text stays inside the returned
            // string.
            int index = address.IndexOf("@");
            if(index != -1)
            {
                returnValue = returnValue.Substring(index);
            }
            // When no '@' is found, this returns the original reference, and its full text is what
            // gets compared with the list.
            return returnValue;
        }

        bool isOneTimeEmail(string address)
        {
            // This must come first, because the list field is null until setupLists has run once.
            setupLists();
            // List.Contains compares strings ordinally and case-sensitively, so "@Gmail.com" does
            // not match "@gmail.com". Only the exact domain is matched, so a subdomain such as
            // "@mail.gmail.com" matches nothing either.
            return _onetimeEmailDomains.Contains(atEmail(address));
        }

        /// <summary>
        /// Uses the same matching rules as isOneTimeEmail, against the non-corporate list.
        /// </summary>
        bool isNonCorporateEmail(string address)
        {
            // updateValidInfo calls this method only after isOneTimeEmail, which has already built
            // the lists. The call keeps this method correct if it is ever called alone.
            setupLists();
            return _nonCorporateEmailDomains.Contains(atEmail(address));
        }

        /// <summary>
        /// Ticking or clearing the checkbox changes the result only while the NDA option is
        /// checked, but validation is re-run in every case.
        /// </summary>
        private void chkValidUser_CheckedChanged(object sender, EventArgs e)
        {
            // The sender is not needed, since updateValidInfo reads the checkbox state directly.
            updateValidInfo();
        }

        /// <summary>
        /// The button is disabled before moving on so that a second click cannot advance the wizard
        /// twice. The next edit re-enables it if the input is still valid.
        /// </summary>
        private void btnSendRequest_Click(object sender, EventArgs e)
        {
            btnSendRequest.Enabled = false;
            // mAdvancer is not declared in this class. The page passes itself, and its read-only
            // properties expose the names, company and email as typed.
            mAdvancer.Next(this);
        }
    }
}
