// Stand-in for the store server's medical-insurance area (the cashier program's /Retail/ZJYB...
// calls) and for the insurance centre's transactions it leads to (1101, 2101A, 2102A, 2103, 3505,
// 3506, added to the centre through Fsi in Server.Insurance.cs).
// Store side: the store's institution (ZJYBStores: StoreId, InstCode, InstKey, InstSecret, Admdvs)
// prepares each centre request ({Id, InstKey, InstSecret, ApplyCode, Data}, logged in ZJYBRequests)
// and records the reply the cashier program posts back. A settlement stores the sale as ApplyNew
// does (lowering the stock) and the settlement (ZJYBSettlements), and queues the goods uploads
// (ZJYBSendQueue, drained by the sale screen's background worker); a reversal stores the return
// bill (raising the stock back) and queues the return uploads. Diagnoses: ZJYBDiagnoses {ZDDM, ZDMC},
// ZJYBProductDiagnoses {PID, ZDDM}; the insurance code of a product is its YBCode.
// Centre side: FsiPersons (psn_no, certno, card_no, insutype, account balances crtYearBalc and
// calYearBalc), FsiInsuTypes (the fund's rate per insurance type), FsiCatalog (med_list_codg,
// selfpay_prop, pric_uplmt_amt); settlements in FsiSettlements, goods uploads in FsiGoodsSales.
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace StubServer
{
    public partial class Server
    {
        private int zjybSeq;

        void RegisterZJYB()
        {
            Route("/Retail/ZJYBStore/GetStoreInfo", r => Ok(ZJYBStore(r).Value<string>("InstCode")));
            Route("/Retail/ZJYBUser/QueryPsnInfo", r => Ok(ZJYBPrepare(r, "1101", new JObject
            {
                ["data"] = new JObject
                {
                    ["mdtrt_cert_type"] = r.Json["mdtrt_cert_type"], ["mdtrt_cert_no"] = r.Json["mdtrt_cert_no"], ["card_sn"] = r.Json["card_sn"],
                    ["begntime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), ["psn_cert_type"] = r.Json["psn_cert_type"],
                    ["certno"] = r.Json["certno"], ["psn_name"] = r.Json["psn_name"]
                }
            })));
            // The reply is only recorded: the cashier program reads infcode itself.
            Route("/Retail/ZJYBUser/QueryPsnInfoBack", r =>
            {
                ZJYBReply(r, out JObject row);
                return Ok(null);
            });
            Route("/Retail/ZJYBProduct/GetProductDiagnosis", r =>
            {
                int[] ids = ((r.Json["Ids"] as JArray) ?? new JArray()).Select(i => i.Value<int>()).ToArray();
                string[] codes = Table("ZJYBProductDiagnoses").Where(d => ids.Contains(d.Value<int>("PID"))).Select(d => d.Value<string>("ZDDM")).Distinct().ToArray();
                return Ok(new JArray(Table("ZJYBDiagnoses").Where(d => codes.Contains(d.Value<string>("ZDDM")))));
            });
            // frmZJYBDiagnosis: diagnoses whose code or name holds the text (all for an empty text), 50 at most.
            Route("/Retail/ZJYBProduct/GetDiagnosisList", r =>
            {
                string text = (r.Json.Value<string>("SearchText") ?? "").Trim();
                return Ok(new JArray(Table("ZJYBDiagnoses").Where(d => d.Value<string>("ZDDM").IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0
                    || d.Value<string>("ZDMC").Contains(text)).Take(50)));
            });
            // 2101A: the fee lines from the basket, each with its product's insurance code.
            Route("/Retail/ZJYBSale/DrugstoreSettleAccountsPreA", r =>
            {
                JObject bill = r.Json["salebill"] as JObject;
                JArray lines = bill?["SaleBillDetail"] as JArray;
                if (lines == null || lines.Count == 0) return Fail("没有销售明细");
                int piece = Math.Max(1, bill.Value<int?>("Piece") ?? 1);
                JArray fees = new JArray(lines.Select((l, i) => new JObject
                {
                    ["feedetl_sn"] = (i + 1).ToString(), ["med_list_codg"] = Product(l.Value<int>("PID"))?.Value<string>("YBCode") ?? "",
                    ["medins_list_codg"] = l["PCode"], ["medins_list_name"] = l["PName"], ["cnt"] = l.Value<decimal>("Quantity") * piece,
                    ["pric"] = l.Value<decimal>("TaxPrice"), ["det_item_fee_sumamt"] = Money(l.Value<decimal>("TaxTotal") * piece)
                }));
                JObject data = new JObject
                {
                    ["psn_no"] = r.Json["psn_no"], ["mdtrt_cert_type"] = r.Json["mdtrt_cert_type"], ["mdtrt_cert_no"] = r.Json["mdtrt_cert_no"],
                    ["insutype"] = r.Json["insutype"], ["insuplc_admdvs"] = r.Json["insuplc_admdvs"], ["med_type"] = "41",
                    ["dise_codg"] = r.Json["dise_codg"], ["dise_name"] = r.Json["dise_name"],
                    ["medfee_sumamt"] = Money(fees.Sum(f => f.Value<decimal>("det_item_fee_sumamt"))), ["psn_setlway"] = "01", ["acct_used_flag"] = "1"
                };
                return Ok(ZJYBPrepare(r, "2101A", new JObject { ["data"] = data, ["feedetail"] = fees }, new JObject { ["SaleBill"] = bill }));
            });
            // The pre-settlement reply; a good one gives the 2102A settlement request of the same lines.
            Route("/Retail/ZJYBSale/DrugstoreSettleAccountsPreABack", r =>
            {
                FsiCheck(ZJYBReply(r, out JObject pre));
                return Ok(ZJYBPrepare(r, "2102A", (JObject)pre["Data"]["input"], new JObject { ["PreId"] = pre["Id"] }));
            });
            // The settlement reply, with the cashier's TaxPaidSum, Discount and PayType added.
            Route("/Retail/ZJYBSale/DrugstoreSettleAccountsABack", r =>
            {
                JObject reply = ZJYBReply(r, out JObject row);
                FsiCheck(reply);
                JObject pre = ZJYBRequestRow(row.Value<int>("PreId"));
                JObject bill = (JObject)pre["SaleBill"].DeepClone();
                bill["TaxPaidSum"] = reply["TaxPaidSum"];
                bill["Discount"] = reply["Discount"];
                bill["PayType"] = reply["PayType"];
                JObject sale = ApplySale(new Request { Path = r.Path, Json = bill, Session = r.Session });
                if (sale.Value<int>("AuditStatus") == 10) return Fail(sale.Value<string>("Message"));
                JObject setl = (JObject)reply.SelectToken("output.setlinfo");
                JArray settlements = Table("ZJYBSettlements");
                JObject settlement = new JObject
                {
                    ["Id"] = NextId(settlements), ["StoreId"] = r.Session["StoreId"], ["SaleBillId"] = sale["FID"],
                    ["IsRevoked"] = 0, ["RevokeTime"] = "", ["ReturnBillId"] = 0
                };
                foreach (string name in new[] { "setl_id", "mdtrt_id", "psn_no", "psn_name", "certno", "insutype", "setl_time" })
                {
                    settlement[name] = setl[name];
                }
                foreach (string name in new[] { "medfee_sumamt", "fund_pay_sumamt", "acct_pay", "psn_cash_pay" })
                {
                    settlement[name] = Money(setl.Value<decimal>(name));
                }
                settlements.Add(settlement);
                QueueGoods(r, "3505", settlement, SaleBill(sale.Value<int>("FID")));
                return Ok(new JObject { ["SaleBillId"] = sale["FID"], ["SettleAccountId"] = settlement["Id"] });
            });
            // The insurance slip (print template 22).
            Route("/Retail/PrintData/ZJYBSalePrint", r =>
            {
                JObject s = ZJYBSettlement(r);
                JObject bill = SaleBill(s.Value<int>("SaleBillId"));
                JObject master = new JObject { ["StoreName"] = Table("Stores").FirstOrDefault(x => x.Value<int>("Id") == s.Value<int>("StoreId"))?["StoreName"] };
                foreach (string name in new[] { "psn_name", "certno", "medfee_sumamt", "fund_pay_sumamt", "acct_pay", "psn_cash_pay", "setl_time" })
                {
                    master[name] = s[name];
                }
                return Ok(new JObject
                {
                    ["Master"] = new JArray(master),
                    ["Detail"] = new JArray(bill["Details"].Select(d => new JObject { ["PName"] = d["PName"], ["Model"] = d["Model"], ["Quantity"] = d["Quantity"], ["TaxPrice"] = d["TaxPrice"], ["TaxTotal"] = d["TaxTotal"] }))
                });
            });
            // frmZJYBReturn: the store's settlements, newest first, by name, ID number or bill code.
            Route("/Retail/ZJYBSale/GetSettleAccountsList", r =>
            {
                string text = (r.Json.Value<string>("SearchText") ?? "").Trim();
                JArray rows = new JArray();
                foreach (JObject s in Table("ZJYBSettlements").OfType<JObject>().Where(s => s.Value<int>("StoreId") == r.Session.Value<int>("StoreId")).Reverse())
                {
                    JObject row = (JObject)s.DeepClone();
                    row["BillCode"] = SaleBill(s.Value<int>("SaleBillId"))?["BillCode"];
                    row["StatusName"] = s.Value<int>("IsRevoked") == 1 ? "已撤销" : "已结算";
                    if (text.Length == 0 || new[] { "psn_name", "certno", "BillCode" }.Any(n => (row.Value<string>(n) ?? "").Contains(text))) rows.Add(row);
                }
                return Ok(rows);
            });
            // 2103: refused for a settlement already reversed.
            Route("/Retail/ZJYBSale/DrugstoreSettleRevoke", r =>
            {
                JObject s = ZJYBSettlement(r);
                if (s.Value<int>("IsRevoked") == 1) return Fail("该医保结算已撤销");
                return Ok(ZJYBPrepare(r, "2103", new JObject
                {
                    ["data"] = new JObject { ["setl_id"] = s["setl_id"], ["mdtrt_id"] = s["mdtrt_id"], ["psn_no"] = s["psn_no"] }
                }, new JObject { ["SettleAccountId"] = s["Id"] }));
            });
            // The reversal reply: the settlement is marked reversed and its sale taken back into stock.
            Route("/Retail/ZJYBSale/DrugstoreSettleRevokeBack", r =>
            {
                FsiCheck(ZJYBReply(r, out JObject row));
                JObject s = (JObject)Table("ZJYBSettlements").First(x => x.Value<int>("Id") == row.Value<int>("SettleAccountId"));
                JObject bill = SaleBill(s.Value<int>("SaleBillId"));
                JObject back = new JObject
                {
                    ["VIPID"] = bill["VIPID"], ["SalesId"] = bill["SalesId"], ["Piece"] = bill["Piece"], ["PayType"] = bill["PayType"],
                    ["TaxPaidSum"] = -bill.Value<decimal>("TaxPaidSum"), ["Discount"] = -bill.Value<decimal>("Discount"),
                    ["SaleBillDetail"] = new JArray(bill["Details"].Select(d =>
                    {
                        JObject line = (JObject)d.DeepClone();
                        line["Quantity"] = -d.Value<decimal>("Quantity");
                        line["TaxTotal"] = -d.Value<decimal>("TaxTotal");
                        return line;
                    }))
                };
                JObject sale = ApplySale(new Request { Path = r.Path, Json = back, Session = r.Session });
                s["IsRevoked"] = 1;
                s["RevokeTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                s["ReturnBillId"] = sale["FID"];
                QueueGoods(r, "3506", s, SaleBill(sale.Value<int>("FID")));
                return Ok(new JObject { ["ReturnBillId"] = sale["FID"] });
            });
            // The sale screen's background worker: the store's queued uploads, one at a time.
            Route("/Retail/ZJYBWork/GetSendData", r => Ok(NextUpload(r.Session.Value<int>("StoreId"))));
            Open("/Retail/ZJYBOpenWork/SetSendBack", r =>
            {
                JObject task = Table("ZJYBSendQueue").OfType<JObject>().FirstOrDefault(t => t.Value<int>("Id") == (r.Json.Value<int?>("Id") ?? 0));
                if (task == null) return Fail("任务不存在");
                task["Reply"] = r.Json["Data"];
                task["Done"] = true;
                return Ok(NextUpload(task.Value<int>("StoreId")));
            });

            AddFsiCentre();
        }

        /// <summary>The insurance centre's transactions the cashier program's calls lead to.</summary>
        private void AddFsiCentre()
        {
            // 1101: the person by card number (03), by ID number (02), or by the voucher's ID number (01).
            Fsi("/fsi/api/fsiPsnInfoService/queryPsnInfo", (r, inst) =>
            {
                JObject d = r.Json.SelectToken("input.data") as JObject ?? new JObject();
                string type = d.Value<string>("mdtrt_cert_type"), no = d.Value<string>("mdtrt_cert_no") ?? "";
                // For a voucher (type 01) this stub ignores mdtrt_cert_no and matches the person
                // by the certno sent alongside it, whereas the insurance centre resolves the
                // electronic voucher itself.
                JObject p = FsiPerson(x => no != "" && (type == "03" ? x.Value<string>("card_no") == no
                    : type == "02" ? x.Value<string>("certno") == no
                    : type == "01" && x.Value<string>("certno") == d.Value<string>("certno")));
                if (p == null) return FsiFail("未查询到人员参保信息");
                DateTime brdy = DateTime.Parse(p.Value<string>("brdy"));
                int age = DateTime.Today.Year - brdy.Year - (DateTime.Today.DayOfYear < brdy.DayOfYear ? 1 : 0);
                return FsiOk(r, new JObject
                {
                    ["baseinfo"] = new JObject
                    {
                        ["psn_no"] = p["psn_no"], ["psn_cert_type"] = "01", ["certno"] = p["certno"], ["psn_name"] = p["psn_name"], ["gend"] = p["gend"],
                        ["naty"] = "01", ["brdy"] = p["brdy"], ["age"] = age,
                        ["exp_content"] = new JObject { ["crtYearBalc"] = p["crtYearBalc"], ["calYearBalc"] = p["calYearBalc"] }.ToString(Newtonsoft.Json.Formatting.None)
                    },
                    ["insuinfo"] = new JArray(new JObject
                    {
                        ["balc"] = p.Value<decimal>("crtYearBalc") + p.Value<decimal>("calYearBalc"), ["insutype"] = p["insutype"], ["psn_type"] = "11",
                        ["psn_insu_stas"] = p["psn_insu_stas"], ["insuplc_admdvs"] = p["insuplc_admdvs"]
                    }),
                    ["idetinfo"] = new JArray()
                });
            });
            Fsi("/fsi/api/fsiDrugStoreService/drugstoreSettleAccountsPreA", (r, inst) => FsiSettle(r, inst, false));
            Fsi("/fsi/api/fsiDrugStoreService/drugstoreSettleAccountsA", (r, inst) => FsiSettle(r, inst, true));
            // 2103: the account share goes back to the person.
            Fsi("/fsi/api/fsiDrugStoreService/drugstoreSettleRevoke", (r, inst) =>
            {
                string setlId = (string)r.Json.SelectToken("input.data.setl_id");
                JObject s = Table("FsiSettlements").OfType<JObject>().FirstOrDefault(x => x.Value<string>("setl_id") == setlId && x.Value<string>("InstKey") == inst.Value<string>("InstKey"));
                if (s == null) return FsiFail("结算信息不存在");
                if (s.Value<bool>("Revoked")) return FsiFail("该结算已撤销");
                s["Revoked"] = true;
                JObject p = FsiPerson(x => x.Value<string>("psn_no") == s.Value<string>("psn_no"));
                p["crtYearBalc"] = p.Value<decimal>("crtYearBalc") + s.Value<decimal>("acct_crt");
                p["calYearBalc"] = p.Value<decimal>("calYearBalc") + s.Value<decimal>("acct_cal");
                return FsiOk(r, new JObject
                {
                    ["setlinfo"] = new JObject
                    {
                        ["setl_id"] = "R" + setlId, ["mdtrt_id"] = s["mdtrt_id"], ["psn_no"] = s["psn_no"], ["setl_time"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                        ["medfee_sumamt"] = -s.Value<decimal>("medfee_sumamt"), ["fund_pay_sumamt"] = -s.Value<decimal>("fund_pay_sumamt"),
                        ["acct_pay"] = -(s.Value<decimal>("acct_crt") + s.Value<decimal>("acct_cal"))
                    }
                });
            });
            // 3505 / 3506: a sold (or returned) item of the catalogue.
            foreach (var upload in new[] { Tuple.Create("3505", "/fsi/api/goodsService/goodsSell"), Tuple.Create("3506", "/fsi/api/goodsService/goodsSellReturn") })
            {
                Fsi(upload.Item2, (r, inst) =>
                {
                    JObject sel = r.Json.SelectToken("input.selinfo") as JObject;
                    if (sel == null || FsiItem(sel.Value<string>("med_list_codg")) == null) return FsiFail("医保目录编码不存在");
                    JObject rec = (JObject)sel.DeepClone();
                    rec["infno"] = upload.Item1;
                    rec["InstKey"] = inst["InstKey"];
                    Table("FsiGoodsSales").Add(rec);
                    return FsiOk(r, new JObject());
                });
            }
        }

        /// <summary>
        /// 2101A / 2102A: per fee line, an item outside the catalogue is paid in full by the person;
        /// in it, the part over the price limit and the self-pay share are the person's and the rest
        /// is in the policy scope, of which the fund pays its insurance type's rate. The person's
        /// part comes from the account (this year's first) as far as it goes, the rest in cash.
        /// Settling (2102A) takes the account share and keeps the settlement.
        /// </summary>
        private object FsiSettle(Request r, JObject inst, bool settle)
        {
            JObject data = r.Json.SelectToken("input.data") as JObject;
            JArray fees = r.Json.SelectToken("input.feedetail") as JArray;
            if (data == null || fees == null || fees.Count == 0) return FsiFail("费用明细为空");
            JObject p = FsiPerson(x => x.Value<string>("psn_no") == data.Value<string>("psn_no"));
            if (p == null) return FsiFail("人员信息不存在");
            JObject type = Table("FsiInsuTypes").OfType<JObject>().FirstOrDefault(t => t.Value<string>("insutype") == data.Value<string>("insutype"));
            if (type == null || p.Value<string>("insutype") != type.Value<string>("insutype")) return FsiFail("人员未参加该险种");
            decimal sum = 0, own = 0, over = 0, pre = 0, inscp = 0;
            JArray cut = new JArray();
            foreach (JObject f in fees)
            {
                JObject item = FsiItem(f.Value<string>("med_list_codg"));
                decimal fee = f.Value<decimal>("det_item_fee_sumamt"), cnt = f.Value<decimal>("cnt"), pric = f.Value<decimal>("pric");
                decimal limit = item?.Value<decimal>("pric_uplmt_amt") ?? 0, prop = item?.Value<decimal>("selfpay_prop") ?? 1;
                decimal lineOwn = item == null ? fee : 0;
                decimal lineOver = item != null && limit > 0 && pric > limit ? Money((pric - limit) * cnt) : 0;
                decimal linePre = item == null ? 0 : Money((fee - lineOver) * prop);
                decimal lineIn = fee - lineOwn - lineOver - linePre;
                sum += fee; own += lineOwn; over += lineOver; pre += linePre; inscp += lineIn;
                cut.Add(new JObject
                {
                    ["feedetl_sn"] = f["feedetl_sn"], ["det_item_fee_sumamt"] = Money(fee), ["cnt"] = cnt, ["pric"] = Money(pric), ["pric_uplmt_amt"] = Money(limit),
                    ["selfpay_prop"] = prop, ["fulamt_ownpay_amt"] = Money(lineOwn), ["overlmt_amt"] = Money(lineOver), ["preselfpay_amt"] = Money(linePre),
                    ["inscp_scp_amt"] = Money(lineIn), ["chrgitm_lv"] = item?["chrgitm_lv"] ?? "03", ["med_chrgitm_type"] = "09", ["bas_medn_flag"] = "0",
                    ["hi_nego_drug_flag"] = "0", ["chld_medc_flag"] = "0", ["list_sp_item_flag"] = "0", ["drt_reim_flag"] = "0", ["memo"] = item == null ? "非医保目录" : ""
                });
            }
            decimal rate = type.Value<decimal>("rate");
            decimal fund = Money(inscp * rate), part = sum - fund;
            decimal crt = p.Value<decimal>("crtYearBalc"), cal = p.Value<decimal>("calYearBalc");
            decimal acct = Math.Min(part, crt + cal), fromCrt = Math.Min(acct, crt);
            // The deductible (act_pay_dedc) and every fund share except the basic fund's (civil
            // servant, serious illness, medical aid and the others) are fixed at zero in this
            // stub, whereas the insurance centre works them out under its policies.
            JObject setl = new JObject
            {
                ["psn_no"] = p["psn_no"], ["psn_name"] = p["psn_name"], ["certno"] = p["certno"], ["insutype"] = p["insutype"], ["med_type"] = data["med_type"],
                ["medfee_sumamt"] = Money(sum), ["fulamt_ownpay_amt"] = Money(own), ["overlmt_selfpay"] = Money(over), ["preselfpay_amt"] = Money(pre),
                ["inscp_scp_amt"] = Money(inscp), ["act_pay_dedc"] = Money(0), ["hifp_pay"] = fund, ["pool_prop_selfpay"] = rate,
                ["cvlserv_pay"] = Money(0), ["hifes_pay"] = Money(0), ["hifmi_pay"] = Money(0), ["hifob_pay"] = Money(0), ["maf_pay"] = Money(0), ["oth_pay"] = Money(0),
                ["fund_pay_sumamt"] = fund, ["psn_part_amt"] = Money(part), ["acct_pay"] = Money(acct), ["psn_cash_pay"] = Money(part - acct),
                ["balc"] = Money(crt + cal - acct), ["acct_mulaid_pay"] = Money(0), ["medins_setl_id"] = r.Json["msgid"],
                ["clr_optins"] = p["insuplc_admdvs"], ["clr_way"] = "1", ["clr_type"] = "41"
            };
            if (settle)
            {
                JArray settlements = Table("FsiSettlements");
                int id = NextId(settlements);
                setl["setl_id"] = inst.Value<string>("InstCode") + DateTime.Now.ToString("yyyyMMdd") + id.ToString("D6");
                setl["mdtrt_id"] = "MD" + setl["setl_id"];
                setl["setl_time"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                p["crtYearBalc"] = crt - fromCrt;
                p["calYearBalc"] = cal - (acct - fromCrt);
                settlements.Add(new JObject
                {
                    ["Id"] = id, ["InstKey"] = inst["InstKey"], ["setl_id"] = setl["setl_id"], ["mdtrt_id"] = setl["mdtrt_id"], ["psn_no"] = p["psn_no"],
                    ["medfee_sumamt"] = Money(sum), ["fund_pay_sumamt"] = fund, ["acct_crt"] = fromCrt, ["acct_cal"] = acct - fromCrt, ["Revoked"] = false
                });
            }
            return FsiOk(r, new JObject
            {
                ["setlinfo"] = setl,
                ["setldetail"] = new JArray(new JObject
                {
                    ["fund_pay_type"] = type["fund_pay_type"], ["inscp_scp_amt"] = Money(inscp), ["crt_payb_lmt_amt"] = fund, ["fund_payamt"] = fund,
                    ["fund_pay_type_name"] = type["fund_pay_type_name"], ["setl_proc_info"] = "政策范围内" + Money(inscp) + "元，基金支付比例" + (rate * 100).ToString("0.##") + "%"
                }),
                ["detlcutinfo"] = cut
            });
        }

        private JObject FsiPerson(Func<JObject, bool> match)
        {
            return Table("FsiPersons").OfType<JObject>().FirstOrDefault(match);
        }

        private JObject FsiItem(string code)
        {
            return Table("FsiCatalog").OfType<JObject>().FirstOrDefault(c => !string.IsNullOrEmpty(code) && c.Value<string>("med_list_codg") == code);
        }

        /// <summary>An amount with two decimals (9.6 → 9.60).</summary>
        private static decimal Money(decimal d)
        {
            return Math.Round(d, 2, MidpointRounding.AwayFromZero) + 0.00m;
        }

        /// <summary>The session's store's institution; a store without one has no insurance.</summary>
        private JObject ZJYBStore(Request r)
        {
            JObject s = Table("ZJYBStores").OfType<JObject>().FirstOrDefault(x => x.Value<int>("StoreId") == r.Session.Value<int>("StoreId"));
            if (s == null) throw new Exception("门店未开通医保");
            return s;
        }

        /// <summary>A centre request of the store's institution: the message header around input.</summary>
        private JObject FsiMessage(Request r, JObject store, string infno, JObject input)
        {
            return new JObject
            {
                ["infno"] = infno, ["msgid"] = store.Value<string>("InstCode") + DateTime.Now.ToString("yyyyMMddHHmmss") + (++zjybSeq).ToString("D4"),
                ["mdtrtarea_admvs"] = store["Admdvs"], ["insuplc_admdvs"] = store["Admdvs"], ["recer_sys_code"] = r.Json.Value<string>("recer_sys_code") ?? "",
                ["infver"] = "V1.0", ["opter_type"] = "1", ["opter"] = r.Session.Value<string>("UserId"), ["opter_name"] = r.Session["Name"],
                ["inf_time"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), ["fixmedins_code"] = store["InstCode"], ["sign_no"] = "", ["input"] = input
            };
        }

        /// <summary>Logs a centre request (with the fields of keep) and answers what the cashier program sends.</summary>
        private JObject ZJYBPrepare(Request r, string applyCode, JObject input, JObject keep = null)
        {
            JObject store = ZJYBStore(r);
            JArray log = Table("ZJYBRequests");
            JObject row = keep ?? new JObject();
            row["Id"] = NextId(log);
            row["StoreId"] = store["StoreId"];
            row["ApplyCode"] = applyCode;
            row["Data"] = FsiMessage(r, store, applyCode, (JObject)input.DeepClone());
            log.Add(row);
            return new JObject { ["Id"] = row["Id"], ["InstKey"] = store["InstKey"], ["InstSecret"] = store["InstSecret"], ["ApplyCode"] = applyCode, ["Data"] = row["Data"].DeepClone() };
        }

        private JObject ZJYBRequestRow(int id)
        {
            JObject row = Table("ZJYBRequests").OfType<JObject>().FirstOrDefault(x => x.Value<int>("Id") == id);
            if (row == null) throw new Exception("医保请求不存在");
            return row;
        }

        /// <summary>Records {Id, Data} as the reply of that request and gives the reply parsed.</summary>
        private JObject ZJYBReply(Request r, out JObject row)
        {
            row = ZJYBRequestRow(r.Json.Value<int?>("Id") ?? 0);
            row["Reply"] = r.Json["Data"];
            try { return JObject.Parse(r.Json.Value<string>("Data") ?? ""); }
            catch (Exception) { return FsiFail("医保中心返回内容无法解析"); }
        }

        private static void FsiCheck(JObject reply)
        {
            if ((reply.Value<int?>("infcode") ?? -1) < 0) throw new Exception(reply.Value<string>("err_msg"));
        }

        private JObject ZJYBSettlement(Request r)
        {
            JObject s = Table("ZJYBSettlements").OfType<JObject>().FirstOrDefault(x => x.Value<int>("Id") == (r.Json.Value<int?>("Id") ?? 0)
                && x.Value<int>("StoreId") == r.Session.Value<int>("StoreId"));
            if (s == null) throw new Exception("医保结算不存在");
            return s;
        }

        private JObject SaleBill(int id)
        {
            return (JObject)Table("SaleBills").FirstOrDefault(b => b.Value<int>("Id") == id);
        }

        /// <summary>Queues a 3505 (sale) or 3506 (return) upload for each line of the bill with an insurance code.</summary>
        private void QueueGoods(Request r, string infno, JObject settlement, JObject bill)
        {
            JObject store = ZJYBStore(r);
            JArray queue = Table("ZJYBSendQueue");
            foreach (JToken d in bill["Details"])
            {
                string code = Product(d.Value<int>("PID"))?.Value<string>("YBCode");
                if (string.IsNullOrEmpty(code)) continue;
                JObject sel = new JObject
                {
                    ["med_list_codg"] = code, ["fixmedins_hilist_id"] = d["PCode"], ["fixmedins_hilist_name"] = d["PName"], ["fixmedins_bchno"] = d["InventoryId"],
                    ["setl_id"] = settlement["setl_id"], ["psn_no"] = settlement["psn_no"], ["certno"] = settlement["certno"], ["psn_name"] = settlement["psn_name"],
                    ["manu_lotnum"] = d["Batch"], ["expy_end"] = d["ExpiryDate"], ["sel_retn_cnt"] = Math.Abs(d.Value<decimal>("Quantity")),
                    ["finl_trns_pric"] = d["TaxPrice"], ["sel_retn_time"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), ["sel_retn_opter_name"] = r.Session["Name"]
                };
                queue.Add(new JObject
                {
                    ["Id"] = NextId(queue), ["StoreId"] = store["StoreId"], ["ApplyCode"] = infno,
                    ["Data"] = FsiMessage(r, store, infno, new JObject { ["selinfo"] = sel }), ["Done"] = false
                });
            }
        }

        /// <summary>The store's first upload not yet answered, as {IsSend:1, Id, InstKey, InstSecret, ApplyCode, Data}; IsSend 0 when none.</summary>
        private JObject NextUpload(int storeId)
        {
            JObject task = Table("ZJYBSendQueue").OfType<JObject>().FirstOrDefault(t => t.Value<int>("StoreId") == storeId && !t.Value<bool>("Done"));
            JObject store = Table("ZJYBStores").OfType<JObject>().FirstOrDefault(x => x.Value<int>("StoreId") == storeId);
            if (task == null || store == null) return new JObject { ["IsSend"] = 0 };
            return new JObject
            {
                ["IsSend"] = 1, ["Id"] = task["Id"], ["InstKey"] = store["InstKey"], ["InstSecret"] = store["InstSecret"],
                ["ApplyCode"] = task["ApplyCode"], ["Data"] = task["Data"].DeepClone()
            };
        }
    }
}
