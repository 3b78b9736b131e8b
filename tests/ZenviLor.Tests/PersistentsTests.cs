using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Xunit;
using ZenviLor.Global.Settings;
using ZenviLor.Models;
using ZenviLor.Models.FM;
using ZenviLor.Persistents;
using Client = ZenviLor.Models.FM_Client;
using Print = ZenviLor.Models.FM_Print;

namespace ZenviLor.Tests
{
    public class PersistentsTests
    {
        // A GS1 marking code: 01 + GTIN-14 + 10 + batch + 21 + serial, 31 characters.
        private const string Barcode = "4601234567890";
        /// <summary>
        /// Marking is Barcode with a leading zero as the GTIN-14. fm_label keeps its first 25
        /// characters (2 + 14 + 2 + 7), up to the end of the batch, and drops "21" and the serial.
        /// </summary>
        private const string Marking = "01" + "04601234567890" + "10" + "1234567" + "21" + "8888";

        // GetPrintValues is internal: read it as ReceiptPersistent does, through the property.
        private static T PrintValues<T>(object clientModel)
        {
            // The property is internal, so NonPublic binding is needed. A rename only shows up at
            // run time.
            return (T)clientModel.GetType().GetProperty("GetPrintValues", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(clientModel);
        }

        [Fact]
        public void ScannedMarkingCode_IsRecognisedAndGivesTheItemsBarcode()
        {
            var items = new ItemsPersistent();
            // The GTIN inside the code, without its leading zero, is the item's 13-digit barcode.
            Assert.True(items.CheckIsLabel(Marking));
            Assert.Equal(Barcode, items.GetBarcodeFromLabel(Marking));
            Assert.False(items.CheckIsLabel(Barcode));
            // Only the "01" prefix marks a label. The same code starting with "02" is refused.
            Assert.False(items.CheckIsLabel("02" + Marking.Substring(2)));
        }

        [Fact]
        public void CheckLabel_AcceptsTheItemsMarkingCodeAndCutsItForTheFiscalModule()
        {
            string fm_label = null;
            // A null result means the code was accepted. The cut code is returned through
            // fm_label.
            Assert.Null(ItemsPersistent.CheckLabel(Barcode, Marking, ref fm_label));
            Assert.Equal(Marking.Substring(0, 25), fm_label);
            // An 18-character code is handed on whole, without cutting.
            Assert.Null(ItemsPersistent.CheckLabel(Barcode, "123456789012345678", ref fm_label));
            Assert.Equal("123456789012345678", fm_label);
        }

        [Fact]
        public void CheckLabel_RefusesMissingForeignOrMalformedCodes()
        {
            string fm_label = "";
            // The refused cases are: an empty code, one character too many, a GTIN of another
            // barcode, a 14-digit barcode, and the "10" batch tag changed to "11".
            var refused = new[]
            {
                ItemsPersistent.CheckLabel(Barcode, "", ref fm_label),
                ItemsPersistent.CheckLabel(Barcode, Marking + "x", ref fm_label),
                ItemsPersistent.CheckLabel("4601234567891", Marking, ref fm_label),
                ItemsPersistent.CheckLabel("46012345678901", Marking, ref fm_label),
                ItemsPersistent.CheckLabel(Barcode, Marking.Substring(0, 16) + "11" + Marking.Substring(18), ref fm_label),
            };
            // Every refusal uses 704030. The description names the barcode that did not match.
            Assert.All(refused, e => Assert.Equal(704030, e.error));
            Assert.Contains("4601234567891", refused[2].description);
        }

        [Fact]
        public void PaymentAdd_RefusesAnIncompleteRequestBeforeAnyProvider()
        {
            // An empty configuration leaves every provider switched off.
            Setting.sys_config = new Dictionary<string, string>();
            var ps = new PaymentSystemsPersistent();
            var request = new PaymentSystemPaymentAdd { amount = 100, token = "t" };
            // A request without a payment system gives null and 704034.
            Assert.Null(ps.PaymentAdd(request));
            Assert.Equal(704034, ps.ErrorNo);

            // ApplePay is refused with the same code as having no system at all.
            request.payment_system_id = PaymentSystemsEnum.ApplePay;
            ps.PaymentAdd(request);
            Assert.Equal(704034, ps.ErrorNo);

            request.amount = 0;
            // A zero amount is reported as 706000 ahead of the unsupported system, so the amount
            // is checked first.
            ps.PaymentAdd(request);
            Assert.Equal(706000, ps.ErrorNo);

            request = new PaymentSystemPaymentAdd { payment_system_id = PaymentSystemsEnum.ClickPass, amount = 100, token = " " };
            // A token made only of whitespace counts as empty.
            ps.PaymentAdd(request);
            Assert.Equal(706000, ps.ErrorNo);
            Assert.Equal("token is empty", ps.ErrorDescription);
        }

        [Fact]
        public void PaymentAdd_RefusesAProviderSwitchedOffInSettings()
        {
            // UZUM is switched off by "0". No key here enables AnorCheck or PaymeGo, and they are
            // refused in the same way.
            Setting.sys_config = new Dictionary<string, string> { { "PS_UZUM_ENABLED", "0" }, { "PS_CLICK_ENABLED", "1" } };
            // Click's "1" reads as enabled, so the refusals below come from the flags and not from
            // a failed lookup.
            Assert.True(new ClickPassPersistent().CheckEnabled());
            var ps = new PaymentSystemsPersistent();
            foreach (var system in new[] { PaymentSystemsEnum.UzumPay, PaymentSystemsEnum.AnorCheck, PaymentSystemsEnum.PaymeGo })
            {
                Assert.Null(ps.PaymentAdd(new PaymentSystemPaymentAdd { payment_system_id = system, amount = 100, token = "t" }));
                Assert.Equal(704038, ps.ErrorNo);
            }
        }

        [Fact]
        public void TestMode_FollowsTheFiscalModulesAddressAndNotADebugFolder()
        {
            string debug = Setting.app_dir + "\\Debug";
            // A Debug folder next to the application is created to show that it does not switch on
            // test mode.
            Directory.CreateDirectory(debug);
            try
            {
                Setting.sys_config = new Dictionary<string, string> { { "REV_API_URL", "https://fm.example/api" } };
                Assert.False(HashPersistent.isTestPOFM());
                // Only an address equal to app_test_pofm turns test mode on.
                Setting.sys_config["REV_API_URL"] = Setting.app_test_pofm;
                Assert.True(HashPersistent.isTestPOFM());
            }
            finally
            {
                // The delete is not recursive, so the folder has to be empty by now.
                Directory.Delete(debug);
            }
        }

        [Fact]
        public void PaymentCancelAndSetFiscalData_RefuseAnEmptyPaymentId()
        {
            var ps = new PaymentSystemsPersistent();
            ps.PaymentCancel(new PaymentSystemPaymentId { payment_id = " " });
            Assert.Equal(704035, ps.ErrorNo);
            // ErrorNo is cleared so the second check cannot pass on the first call's code.
            ps.ErrorNo = 0;
            // A null id is refused the same way as a blank one.
            ps.PaymentSetFiscalData(new PaymentSystemPaymentSetFiscalData { id = null, receipt = "1" });
            Assert.Equal(704035, ps.ErrorNo);
        }

        [Fact]
        public void GetId_AsksTheProviderOfTheGivenSystem()
        {
            var ps = new PaymentSystemsPersistent();
            Assert.Equal(new UzumPayPersistent().GetId(), ps.GetId((int)PaymentSystemsEnum.UzumPay));
            Assert.Equal(new PaymeGoPersistent().GetId(), ps.GetId((int)PaymentSystemsEnum.PaymeGo));
            // The two ids differ, so GetId does not hand back one fixed provider.
            Assert.NotEqual(ps.GetId((int)PaymentSystemsEnum.PaymeGo), ps.GetId((int)PaymentSystemsEnum.UzumPay));
        }

        [Fact]
        public void ReceiptCheck_RefusesAReceiptWithoutPositionsOrPayments()
        {
            var receipts = new ReceiptPersistent();
            // A null receipt is refused with 701003.
            Assert.Null(receipts.Check(null));
            Assert.Equal(701003, receipts.ErrorNo);
            // Missing positions are reported before missing payments. One empty position is enough
            // to reach the payments check.
            Assert.Null(receipts.Check(new Client.Receipt { code = "1", positions = new Client.ReceiptPosition[0] }));
            Assert.Contains("позиций", receipts.ErrorDescription);
            Assert.Null(receipts.Check(new Client.Receipt { code = "1", positions = new[] { new Client.ReceiptPosition() } }));
            Assert.Contains("платежей", receipts.ErrorDescription);
        }

        [Fact]
        public void RefundQrLink_NeedsAllFourFiscalValues()
        {
            var receipts = new ReceiptPersistent();
            // The query string is split into named values.
            var values = receipts.ParseQRCodeUrl("https://ofd.example/check?t=EP00000001&r=5&c=20230906&fm=FM1&no=42&i=77&qr=abc");
            Assert.Equal("FM1", values["fm"]);
            Assert.Equal("42", values["no"]);
            // The link is valid only when fm, no, i and qr are all present and non-empty. An empty
            // qr fails.
            Assert.True(receipts.CheckQRCodeUrl("https://ofd.example/?fm=FM1&no=42&i=77&qr=abc"));
            Assert.False(receipts.CheckQRCodeUrl("https://ofd.example/?fm=FM1&no=42&i=77&qr="));
            // Text that is not a link gives null, not an empty map.
            Assert.Null(receipts.ParseQRCodeUrl("not a link"));
        }

        [Fact]
        public void ClientReceipt_PrintValuesAreInMainUnitsAndUseTheFiscalLabel()
        {
            // Stored quantities are in thousandths and money in hundredths: 1500 gives 1.5, 250000
            // gives 2500, 1050 gives 10.5 and 27000 gives 270.
            var pos = PrintValues<Print.ReceiptPosition>(new Client.ReceiptPosition
            {
                name = "Tea", quantity = 1500, amount = 250000, discount = 1050, vat_value = 27000,
                label = Marking, fm_label = Marking.Substring(0, 25), articul = null
            });
            Assert.Equal(1.5m, pos.quantity);
            Assert.Equal(2500m, pos.price2_amount);
            Assert.Equal(10.5m, pos.discount);
            Assert.Equal(270m, pos.vat_value);
            // The printed label is the cut fiscal label, not the scanned code.
            Assert.Equal(Marking.Substring(0, 25), pos.label);
            // A null articul prints as an empty string.
            Assert.Equal("", pos.articul);
        }

        [Fact]
        public void ClientPayment_EmptyNameFallsBackByTypeAndValueIsInMainUnits()
        {
            var card = new Client.ReceiptPayment { type = Client.ReceiptPaymentType.Terminal, name = "", value = 12345 };
            var print = PrintValues<Print.ReceiptPayment>(card);
            // 12345 hundredths print as 123.45.
            Assert.Equal(123.45m, print.value);
            Assert.Equal(_ShortReceipts.CardAmount, print.name);
            // A payment read from JSON without a name gets the same fallback, so the fallback is
            // applied when the name is read.
            var unnamed = JsonConvert.DeserializeObject<Client.ReceiptPayment>("{\"type\":2,\"value\":500}");
            Assert.Equal(_ShortReceipts.CardAmount, PrintValues<Print.ReceiptPayment>(unnamed).name);
            Assert.Equal(_ShortReceipts.CashAmount, new Client.ReceiptPayment { type = Client.ReceiptPaymentType.Cash, name = null }.name);
            Assert.Equal(_ShortReceipts.OtherAmount, new Client.ReceiptPayment { type = Client.ReceiptPaymentType.Other, name = "" }.name);
            // A given name is kept as it is.
            Assert.Equal("Humo", new Client.ReceiptPayment { type = Client.ReceiptPaymentType.Terminal, name = "Humo" }.name);
        }

        [Fact]
        public void TemplateEdit_SaleTemplateMustCarryTheFiscalPlaceholdersOthersNeedNot()
        {
            // Each template line is an object with a single text field.
            Func<string, object> line = text => new { text };
            string template = JsonConvert.SerializeObject(new
            {
                header = new[] { line("%print_date% %print_datetime% %print_time% %cassir% %store% %address% %terminal_id% %shift%") },
                positions = new[] { line("%position_gs1% %position_item_id% %position_name% %position_price% %position_quantity% %position_total% %position_division% %position_division_name%") },
                position_totals = new object[0],
                payments = new[] { line("%payment_amount% %payment_change%") },
                footer = new object[0],
            });
            var templates = new TemplatePersistent();
            // A sale template without the fiscal placeholders is refused with 705006. The message
            // lists everything missing, including the positions total.
            Assert.False(templates.Edit(TemplateType.Sale, template));
            Assert.Equal(705006, templates.ErrorNo);
            Assert.Contains("fiscal_sign", templates.ErrorDescription);
            Assert.Contains("итоговая сумма позиций", templates.ErrorDescription);

            // An advance template needs no fiscal placeholders but still needs the positions
            // total.
            Assert.False(templates.Edit(TemplateType.Advance, template));
            Assert.DoesNotContain("fiscal", templates.ErrorDescription);
            Assert.Contains("итоговая сумма позиций", templates.ErrorDescription);
        }

        [Fact]
        public void TemplateEdit_RefusesAnUnreadableTemplateOrAnUnknownType()
        {
            var templates = new TemplatePersistent();
            // Valid JSON of the wrong shape is refused like broken JSON, both with 705006.
            Assert.False(templates.Edit(TemplateType.Sale, "{\"header\": 5}"));
            Assert.Equal(705006, templates.ErrorNo);
            Assert.False(templates.Edit(TemplateType.ZReportClose, "[1, 2"));
            Assert.Equal(705006, templates.ErrorNo);
            // A type outside the enum gives 705007, which is kept apart from unreadable content.
            Assert.False(templates.Edit((TemplateType)99, "{}"));
            Assert.Equal(705007, templates.ErrorNo);
        }

        [Fact]
        public void FiscalModuleRequest_IsAJsonRpcEnvelopeWithParams()
        {
            var envelope = new Send_Model
            {
                method = FM_Methods.GetMethodStr(FM_MethodsEnum.Api_OpenZReport),
                parameters = new FM_Parametrs_Session { Time = "2023-09-06T12:00:00Z" },
            };
            // Property names and order are fixed: parameters is written as "params", id is 1, and
            // Api_OpenZReport is sent as "OpenSession".
            Assert.Equal("{\"id\":1,\"jsonrpc\":\"2.0\",\"method\":\"OpenSession\",\"params\":{\"Time\":\"2023-09-06T12:00:00Z\"}}",
                JsonConvert.SerializeObject(envelope));
            Assert.Equal("CloseSession", FM_Methods.GetMethodStr(FM_MethodsEnum.Api_CloseZReport));
        }

        [Fact]
        public void FiscalModuleRequest_IsRefusedWithoutTheClientCertificate()
        {
            // FMPersistent is not public, so it is built through its non-public constructor.
            var type = typeof(BasePersistent).Assembly.GetType("ZenviLor.Persistents.FMPersistent");
            var fm = (BasePersistent)Activator.CreateInstance(type, true);
            // Without the client certificate GetInfo returns null with 702300. The description
            // ends with the certificate's file name.
            Assert.Null(type.GetMethod("GetInfo").Invoke(fm, null));
            Assert.Equal(702300, fm.ErrorNo);
            Assert.EndsWith("Rev.pfx", fm.ErrorDescription);
        }

        [Fact]
        public void ReceiptLocation_ReadsTheCoordinatesAndTreatsUnsetAsZero()
        {
            Setting.sys_config = new Dictionary<string, string> { { "LATITUDE", "41.311" } };
            var location = new Location();
            // Coordinates are parsed as decimals. An unset key reads as 0.
            Assert.Equal(41.311m, location.Latitude);
            Assert.Equal(0m, location.Longitude);
        }

        [Fact]
        public void Countdown_HoldsWaitersUntilCountedDownOrPulsed()
        {
            var countdown = new Countdown(2);
            var waiter = Task.Run(() => countdown.Wait());
            countdown.Signal();
            // After one of two signals the waiter is still blocked 200 ms later.
            Assert.False(waiter.Wait(200));
            countdown.Signal();
            Assert.True(waiter.Wait(5000));

            var pulsed = new Countdown(3);
            waiter = Task.Run(() => pulsed.Wait());
            // PulseAll releases the waiter even though all three counts remain.
            pulsed.PulseAll();
            Assert.True(waiter.Wait(5000));
        }
    }
}
