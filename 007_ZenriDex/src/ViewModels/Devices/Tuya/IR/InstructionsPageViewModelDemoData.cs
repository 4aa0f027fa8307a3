/*
 * Builds a sample list of brand choices from an embedded JSON literal and flattens it so that each
 * row pairs one brand with one of its candidate remote index strings. Each array element carries
 * brand_id, brand_name and a ris array. The getter parses the literal, reads those three fields
 * into an anonymous record, then expands each record into one
 * SelectBrandPageViewModel.BrandUiModel per ris entry. Because the list is rebuilt on every read
 * of Data, each caller gets its own list and can change it without affecting later reads.
 */
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using ZenriDex.Helper;
using Xamarin.Forms;

namespace ZenriDex.ViewModels.Devices.Tuya.IR
{
    /// <summary>
    /// Has no fields or instance members; the JSON literal inside Data is the only source of the
    /// rows it returns.
    /// </summary>
    class InstructionsPageViewModelDemoData
    {
        /// <summary>
        /// The rows keep the JSON array order, and within one brand they keep the ris order. The
        /// row count is therefore the total number of ris strings, not the number of brands. The
        /// same ris string can appear under many brands, and one brand_id can appear on several
        /// rows, so neither RemoteIndex nor brand_id alone identifies a row. The result is typed as
        /// ICollection but is built as a List.
        /// </summary>
        public static ICollection<SelectBrandPageViewModel.BrandUiModel> Data
        {
            // Nothing is cached, so every get parses the whole literal again and creates new model
            // objects. Two reads return different lists whose rows have equal content.
            get
            {
                // The quotes inside the JSON are doubled because the literal is a verbatim @
                // string. Enumerating the parsed array yields one JToken per brand object.
                // SelectMany then emits one model per ris string: an entry with brand_id "A",
                // brand_name "N" and ris ["p","q"] gives the rows (A, N, p) and (A, N, q). An
                // entry with an empty ris array yields no rows at all. If an entry lacks one of
                // the three keys, the indexer returns null and the following ToObject call throws.
                return JToken.Parse(@"[
                    {
                        ""brand_id"": ""4991"",
                        ""brand_name"": ""Gibson"",
                        ""ris"": [
                            ""5569""
                        ]
                    },
                    {
                        ""brand_id"": ""2292"",
                        ""brand_name"": ""Zenith"",
                        ""ris"": [
                            ""4997""
                        ]
                    },
                    {
                        ""brand_id"": ""3553"",
                        ""brand_name"": ""Gosonic"",
                        ""ris"": [
                            ""547""
                        ]
                    },
                    {
                        ""brand_id"": ""2122"",
                        ""brand_name"": ""Proscan"",
                        ""ris"": [
                            ""547""
                        ]
                    },
                    {
                        ""brand_id"": ""3119"",
                        ""brand_name"": ""Lenco"",
                        ""ris"": [
                            ""2851""
                        ]
                    },
                    {
                        ""brand_id"": ""3394"",
                        ""brand_name"": ""Pilot"",
                        ""ris"": [
                            ""5913""
                        ]
                    },
                    {
                        ""brand_id"": ""3060"",
                        ""brand_name"": ""Belcor"",
                        ""ris"": [
                            ""5913""
                        ]
                    },
                    {
                        ""brand_id"": ""1288"",
                        ""brand_name"": ""Taekwang"",
                        ""ris"": [
                            ""5913""
                        ]
                    },
                    {
                        ""brand_id"": ""1004"",
                        ""brand_name"": ""Brockwood"",
                        ""ris"": [
                            ""5913""
                        ]
                    },
                    {
                        ""brand_id"": ""985"",
                        ""brand_name"": ""SSS"",
                        ""ris"": [
                            ""5913""
                        ]
                    },
                    {
                        ""brand_id"": ""978"",
                        ""brand_name"": ""Shogun"",
                        ""ris"": [
                            ""5913""
                        ]
                    },
                    {
                        ""brand_id"": ""926"",
                        ""brand_name"": ""Gibralter"",
                        ""ris"": [
                            ""5913""
                        ]
                    },
                    {
                        ""brand_id"": ""899"",
                        ""brand_name"": ""Electroband"",
                        ""ris"": [
                            ""5913""
                        ]
                    },
                    {
                        ""brand_id"": ""863"",
                        ""brand_name"": ""CLP Classic"",
                        ""ris"": [
                            ""5913""
                        ]
                    },
                    {
                        ""brand_id"": ""859"",
                        ""brand_name"": ""Cetomer"",
                        ""ris"": [
                            ""5913""
                        ]
                    },
                    {
                        ""brand_id"": ""198"",
                        ""brand_name"": ""TERA"",
                        ""ris"": [
                            ""5913""
                        ]
                    },
                    {
                        ""brand_id"": ""1007"",
                        ""brand_name"": ""JVC"",
                        ""ris"": [
                            ""4427""
                        ]
                    },
                    {
                        ""brand_id"": ""792"",
                        ""brand_name"": ""NANSHENG"",
                        ""ris"": [
                            ""4427""
                        ]
                    },
                    {
                        ""brand_id"": ""767"",
                        ""brand_name"": ""BenQ"",
                        ""ris"": [
                            ""4427""
                        ]
                    },
                    {
                        ""brand_id"": ""632"",
                        ""brand_name"": ""Goldstar"",
                        ""ris"": [
                            ""4427""
                        ]
                    },
                    {
                        ""brand_id"": ""202"",
                        ""brand_name"": ""Panasonic"",
                        ""ris"": [
                            ""4427""
                        ]
                    },
                    {
                        ""brand_id"": ""1284"",
                        ""brand_name"": ""Sigmacom"",
                        ""ris"": [
                            ""6601""
                        ]
                    },
                    {
                        ""brand_id"": ""3645"",
                        ""brand_name"": ""Sky"",
                        ""ris"": [
                            ""1477""
                        ]
                    },
                    {
                        ""brand_id"": ""3563"",
                        ""brand_name"": ""Shivaki"",
                        ""ris"": [
                            ""1477""
                        ]
                    },
                    {
                        ""brand_id"": ""3050"",
                        ""brand_name"": ""Sampo"",
                        ""ris"": [
                            ""4427"",
                            ""3141""
                        ]
                    },
                    {
                        ""brand_id"": ""56"",
                        ""brand_name"": ""Tuntex"",
                        ""ris"": [
                            ""3141""
                        ]
                    },
                    {
                        ""brand_id"": ""1460"",
                        ""brand_name"": ""Magnin"",
                        ""ris"": [
                            ""6896""
                        ]
                    },
                    {
                        ""brand_id"": ""377"",
                        ""brand_name"": ""Daewoo"",
                        ""ris"": [
                            ""6456""
                        ]
                    },
                    {
                        ""brand_id"": ""3687"",
                        ""brand_name"": ""Hauppauge"",
                        ""ris"": [
                            ""6014""
                        ]
                    },
                    {
                        ""brand_id"": ""3091"",
                        ""brand_name"": ""GPX"",
                        ""ris"": [
                            ""6010""
                        ]
                    },
                    {
                        ""brand_id"": ""2952"",
                        ""brand_name"": ""Element"",
                        ""ris"": [
                            ""3967""
                        ]
                    },
                    {
                        ""brand_id"": ""982"",
                        ""brand_name"": ""Emerson"",
                        ""ris"": [
                            ""547"",
                            ""3967""
                        ]
                    },
                    {
                        ""brand_id"": ""427"",
                        ""brand_name"": ""Polaroid"",
                        ""ris"": [
                            ""3967""
                        ]
                    },
                    {
                        ""brand_id"": ""7"",
                        ""brand_name"": ""Hisense"",
                        ""ris"": [
                            ""547"",
                            ""3967""
                        ]
                    },
                    {
                        ""brand_id"": ""4346"",
                        ""brand_name"": ""Chun"",
                        ""ris"": [
                            ""4614""
                        ]
                    },
                    {
                        ""brand_id"": ""2995"",
                        ""brand_name"": ""Protron"",
                        ""ris"": [
                            ""4614""
                        ]
                    },
                    {
                        ""brand_id"": ""2332"",
                        ""brand_name"": ""Crown"",
                        ""ris"": [
                            ""4614""
                        ]
                    },
                    {
                        ""brand_id"": ""750"",
                        ""brand_name"": ""Spectron"",
                        ""ris"": [
                            ""4614""
                        ]
                    },
                    {
                        ""brand_id"": ""650"",
                        ""brand_name"": ""DecaMax"",
                        ""ris"": [
                            ""4614""
                        ]
                    },
                    {
                        ""brand_id"": ""508"",
                        ""brand_name"": ""Swift"",
                        ""ris"": [
                            ""4614""
                        ]
                    },
                    {
                        ""brand_id"": ""58"",
                        ""brand_name"": ""Vito"",
                        ""ris"": [
                            ""4614""
                        ]
                    },
                    {
                        ""brand_id"": ""1523"",
                        ""brand_name"": ""Sens"",
                        ""ris"": [
                            ""6954""
                        ]
                    },
                    {
                        ""brand_id"": ""647"",
                        ""brand_name"": ""G.E."",
                        ""ris"": [
                            ""4457""
                        ]
                    },
                    {
                        ""brand_id"": ""3526"",
                        ""brand_name"": ""BLUEsky"",
                        ""ris"": [
                            ""3686""
                        ]
                    },
                    {
                        ""brand_id"": ""3495"",
                        ""brand_name"": ""Shanghai"",
                        ""ris"": [
                            ""4610""
                        ]
                    },
                    {
                        ""brand_id"": ""1830"",
                        ""brand_name"": ""General Star"",
                        ""ris"": [
                            ""4610""
                        ]
                    },
                    {
                        ""brand_id"": ""1491"",
                        ""brand_name"": ""Toyomenko"",
                        ""ris"": [
                            ""4610""
                        ]
                    },
                    {
                        ""brand_id"": ""1476"",
                        ""brand_name"": ""Seimitsu"",
                        ""ris"": [
                            ""4610""
                        ]
                    },
                    {
                        ""brand_id"": ""1469"",
                        ""brand_name"": ""Nyon"",
                        ""ris"": [
                            ""4610""
                        ]
                    },
                    {
                        ""brand_id"": ""1468"",
                        ""brand_name"": ""Novabeam"",
                        ""ris"": [
                            ""4610""
                        ]
                    },
                    {
                        ""brand_id"": ""1459"",
                        ""brand_name"": ""Lloyd's"",
                        ""ris"": [
                            ""4610""
                        ]
                    },
                    {
                        ""brand_id"": ""1450"",
                        ""brand_name"": ""Grand"",
                        ""ris"": [
                            ""4610""
                        ]
                    },
                    {
                        ""brand_id"": ""1449"",
                        ""brand_name"": ""General Electric"",
                        ""ris"": [
                            ""6896"",
                            ""4610""
                        ]
                    },
                    {
                        ""brand_id"": ""1447"",
                        ""brand_name"": ""York"",
                        ""ris"": [
                            ""4610""
                        ]
                    },
                    {
                        ""brand_id"": ""1444"",
                        ""brand_name"": ""Circuit City"",
                        ""ris"": [
                            ""4610""
                        ]
                    },
                    {
                        ""brand_id"": ""869"",
                        ""brand_name"": ""Cornea"",
                        ""ris"": [
                            ""4610""
                        ]
                    },
                    {
                        ""brand_id"": ""55"",
                        ""brand_name"": ""Tai Lin"",
                        ""ris"": [
                            ""4610""
                        ]
                    },
                    {
                        ""brand_id"": ""1727"",
                        ""brand_name"": ""Apex"",
                        ""ris"": [
                            ""2750""
                        ]
                    },
                    {
                        ""brand_id"": ""3084"",
                        ""brand_name"": ""Venturer"",
                        ""ris"": [
                            ""2831""
                        ]
                    },
                    {
                        ""brand_id"": ""3019"",
                        ""brand_name"": ""X10"",
                        ""ris"": [
                            ""3449""
                        ]
                    },
                    {
                        ""brand_id"": ""2967"",
                        ""brand_name"": ""Jensen"",
                        ""ris"": [
                            ""3208""
                        ]
                    },
                    {
                        ""brand_id"": ""1248"",
                        ""brand_name"": ""Yorx"",
                        ""ris"": [
                            ""6444""
                        ]
                    },
                    {
                        ""brand_id"": ""1209"",
                        ""brand_name"": ""Beuamark"",
                        ""ris"": [
                            ""6444""
                        ]
                    },
                    {
                        ""brand_id"": ""1443"",
                        ""brand_name"": ""Carnivale"",
                        ""ris"": [
                            ""3141"",
                            ""4610"",
                            ""6885""
                        ]
                    },
                    {
                        ""brand_id"": ""3009"",
                        ""brand_name"": ""Universal"",
                        ""ris"": [
                            ""5033""
                        ]
                    },
                    {
                        ""brand_id"": ""1907"",
                        ""brand_name"": ""Vivitek"",
                        ""ris"": [
                            ""12057"",
                            ""4382""
                        ]
                    },
                    {
                        ""brand_id"": ""842"",
                        ""brand_name"": ""Vizio"",
                        ""ris"": [
                            ""12057"",
                            ""12052"",
                            ""4382""
                        ]
                    },
                    {
                        ""brand_id"": ""627"",
                        ""brand_name"": ""Coby"",
                        ""ris"": [
                            ""2814"",
                            ""12052"",
                            ""4382""
                        ]
                    },
                    {
                        ""brand_id"": ""3024"",
                        ""brand_name"": ""KTV"",
                        ""ris"": [
                            ""6508""
                        ]
                    },
                    {
                        ""brand_id"": ""4813"",
                        ""brand_name"": ""Soundesign"",
                        ""ris"": [
                            ""5913"",
                            ""5935""
                        ]
                    },
                    {
                        ""brand_id"": ""4812"",
                        ""brand_name"": ""Luxman"",
                        ""ris"": [
                            ""5913"",
                            ""5935""
                        ]
                    },
                    {
                        ""brand_id"": ""3717"",
                        ""brand_name"": ""Centurion"",
                        ""ris"": [
                            ""5935""
                        ]
                    },
                    {
                        ""brand_id"": ""3070"",
                        ""brand_name"": ""JCPenney"",
                        ""ris"": [
                            ""5913"",
                            ""5935""
                        ]
                    },
                    {
                        ""brand_id"": ""3066"",
                        ""brand_name"": ""Megatron"",
                        ""ris"": [
                            ""5913"",
                            ""5935""
                        ]
                    },
                    {
                        ""brand_id"": ""3053"",
                        ""brand_name"": ""Daytron"",
                        ""ris"": [
                            ""5913"",
                            ""5935""
                        ]
                    },
                    {
                        ""brand_id"": ""2027"",
                        ""brand_name"": ""Kenwood"",
                        ""ris"": [
                            ""5913"",
                            ""6560"",
                            ""5935""
                        ]
                    },
                    {
                        ""brand_id"": ""1562"",
                        ""brand_name"": ""Nikko"",
                        ""ris"": [
                            ""5913"",
                            ""5935""
                        ]
                    },
                    {
                        ""brand_id"": ""1011"",
                        ""brand_name"": ""Eltevideo"",
                        ""ris"": [
                            ""5913"",
                            ""5935""
                        ]
                    },
                    {
                        ""brand_id"": ""994"",
                        ""brand_name"": ""Vidtech"",
                        ""ris"": [
                            ""5913"",
                            ""5935""
                        ]
                    },
                    {
                        ""brand_id"": ""991"",
                        ""brand_name"": ""TMK"",
                        ""ris"": [
                            ""5913"",
                            ""5935""
                        ]
                    },
                    {
                        ""brand_id"": ""976"",
                        ""brand_name"": ""Scotch"",
                        ""ris"": [
                            ""5913"",
                            ""5935""
                        ]
                    },
                    {
                        ""brand_id"": ""973"",
                        ""brand_name"": ""Samsux"",
                        ""ris"": [
                            ""5935""
                        ]
                    },
                    {
                        ""brand_id"": ""934"",
                        ""brand_name"": ""Kawasho"",
                        ""ris"": [
                            ""5913"",
                            ""5935""
                        ]
                    },
                    {
                        ""brand_id"": ""866"",
                        ""brand_name"": ""Coloryme"",
                        ""ris"": [
                            ""5913"",
                            ""5935""
                        ]
                    },
                    {
                        ""brand_id"": ""837"",
                        ""brand_name"": ""RadioShack"",
                        ""ris"": [
                            ""4997"",
                            ""5913"",
                            ""5935""
                        ]
                    },
                    {
                        ""brand_id"": ""652"",
                        ""brand_name"": ""Marantz"",
                        ""ris"": [
                            ""5913"",
                            ""5935""
                        ]
                    },
                    {
                        ""brand_id"": ""553"",
                        ""brand_name"": ""GE"",
                        ""ris"": [
                            ""5913"",
                            ""5935""
                        ]
                    },
                    {
                        ""brand_id"": ""1516"",
                        ""brand_name"": ""MB Quart"",
                        ""ris"": [
                            ""6948""
                        ]
                    },
                    {
                        ""brand_id"": ""22"",
                        ""brand_name"": ""Toshiba"",
                        ""ris"": [
                            ""1477"",
                            ""1417""
                        ]
                    },
                    {
                        ""brand_id"": ""712"",
                        ""brand_name"": ""JIALICAI"",
                        ""ris"": [
                            ""5779""
                        ]
                    },
                    {
                        ""brand_id"": ""2969"",
                        ""brand_name"": ""Syntax"",
                        ""ris"": [
                            ""3278""
                        ]
                    },
                    {
                        ""brand_id"": ""817"",
                        ""brand_name"": ""OLEVIA"",
                        ""ris"": [
                            ""4917"",
                            ""3276"",
                            ""3278""
                        ]
                    },
                    {
                        ""brand_id"": ""657"",
                        ""brand_name"": ""Kolin"",
                        ""ris"": [
                            ""4477"",
                            ""3278""
                        ]
                    },
                    {
                        ""brand_id"": ""1518"",
                        ""brand_name"": ""Nexus Electronics"",
                        ""ris"": [
                            ""6949""
                        ]
                    },
                    {
                        ""brand_id"": ""2990"",
                        ""brand_name"": ""CIIL"",
                        ""ris"": [
                            ""2944""
                        ]
                    },
                    {
                        ""brand_id"": ""1235"",
                        ""brand_name"": ""Spectricon"",
                        ""ris"": [
                            ""6444"",
                            ""6391""
                        ]
                    },
                    {
                        ""brand_id"": ""1231"",
                        ""brand_name"": ""Scimitsu"",
                        ""ris"": [
                            ""6391""
                        ]
                    },
                    {
                        ""brand_id"": ""1229"",
                        ""brand_name"": ""Porland"",
                        ""ris"": [
                            ""6444"",
                            ""6508"",
                            ""6506"",
                            ""6391""
                        ]
                    },
                    {
                        ""brand_id"": ""436"",
                        ""brand_name"": ""Ether"",
                        ""ris"": [
                            ""6391""
                        ]
                    },
                    {
                        ""brand_id"": ""3049"",
                        ""brand_name"": ""Concerto"",
                        ""ris"": [
                            ""5913"",
                            ""5935"",
                            ""2793""
                        ]
                    },
                    {
                        ""brand_id"": ""3048"",
                        ""brand_name"": ""Brokwood"",
                        ""ris"": [
                            ""5913"",
                            ""2793""
                        ]
                    },
                    {
                        ""brand_id"": ""3020"",
                        ""brand_name"": ""Candle"",
                        ""ris"": [
                            ""2793""
                        ]
                    },
                    {
                        ""brand_id"": ""2996"",
                        ""brand_name"": ""Realistic"",
                        ""ris"": [
                            ""2793""
                        ]
                    },
                    {
                        ""brand_id"": ""2964"",
                        ""brand_name"": ""Citizen"",
                        ""ris"": [
                            ""2793""
                        ]
                    },
                    {
                        ""brand_id"": ""1752"",
                        ""brand_name"": ""Broksonic"",
                        ""ris"": [
                            ""2793""
                        ]
                    },
                    {
                        ""brand_id"": ""977"",
                        ""brand_name"": ""Akai"",
                        ""ris"": [
                            ""3141"",
                            ""2793""
                        ]
                    },
                    {
                        ""brand_id"": ""277"",
                        ""brand_name"": ""AOC"",
                        ""ris"": [
                            ""6419"",
                            ""6420"",
                            ""5913"",
                            ""2793""
                        ]
                    },
                    {
                        ""brand_id"": ""12"",
                        ""brand_name"": ""Samsung"",
                        ""ris"": [
                            ""2793""
                        ]
                    },
                    {
                        ""brand_id"": ""3539"",
                        ""brand_name"": ""Xcanvas"",
                        ""ris"": [
                            ""2397""
                        ]
                    },
                    {
                        ""brand_id"": ""3454"",
                        ""brand_name"": ""Kai Labs"",
                        ""ris"": [
                            ""2397""
                        ]
                    },
                    {
                        ""brand_id"": ""2957"",
                        ""brand_name"": ""Nexus"",
                        ""ris"": [
                            ""3967"",
                            ""2397""
                        ]
                    },
                    {
                        ""brand_id"": ""37"",
                        ""brand_name"": ""Haier"",
                        ""ris"": [
                            ""4427"",
                            ""1477"",
                            ""3278"",
                            ""2227"",
                            ""2397""
                        ]
                    },
                    {
                        ""brand_id"": ""32"",
                        ""brand_name"": ""LG"",
                        ""ris"": [
                            ""3948"",
                            ""2397""
                        ]
                    },
                    {
                        ""brand_id"": ""686"",
                        ""brand_name"": ""I-TEN"",
                        ""ris"": [
                            ""5583""
                        ]
                    }
                ]"
                )
                    .Select(x => new
                    {
                        BrandId = x["brand_id"].ToObject<string>(),
                        BrandName = x["brand_name"].ToObject<string>(),
                        RemoteIndexes = x["ris"].ToObject<ICollection<string>>()
                    }).SelectMany(x => x.RemoteIndexes,
                        (brand, remoteIndex) => new SelectBrandPageViewModel.BrandUiModel
                        {
                            brand_id = brand.BrandId,
                            brand_name = brand.BrandName,
                            RemoteIndex = remoteIndex
                        }).ToList();
            }
        }
    }
}
