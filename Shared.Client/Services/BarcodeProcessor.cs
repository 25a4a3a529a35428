/*
 * Turns scanned barcode text into a BarcodeParseResult that records what kind of code it was and
 * carries the matching product, handling unit or decoded GS1 fields. The product paths try GS1
 * decoding through the injected encoder first. When that yields fields, the scan is reported as
 * GS1 whether or not a product matches. Otherwise they fall back to product-service lookups and
 * report Unknown when nothing matches. The supplier overload matches GS1 codes by supplier GTIN,
 * the other by packaging GTIN.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Shared.Client.Interfaces;
using Shared.Data.Entities;
using Shared.Interfaces;

namespace Shared.Client.Services
{
    public sealed partial class BarcodeProcessor(IGS1Encoder gs1Encoder, IProductService productService, IHandlingUnitService handlingUnitService)
    {
        /// <summary>
        /// Null dependencies fail at construction instead of at the first scan.
        /// </summary>
        private readonly IGS1Encoder _gs1Encoder = gs1Encoder ?? throw new ArgumentNullException(nameof(gs1Encoder));
        private readonly IProductService _productService = productService ?? throw new ArgumentNullException(nameof(productService));
        private readonly IHandlingUnitService _handlingUnitService = handlingUnitService ?? throw new ArgumentNullException(nameof(handlingUnitService));

        /// <summary>
        /// Passes through to the encoder's own initialisation, so callers can prepare GS1 parsing
        /// ahead of the first scan.
        /// </summary>
        public async Task InitializeGs1EncoderAsync()
        {
            await _gs1Encoder.InitializeAsync();
        }

        /// <summary>
        /// Blank text throws ArgumentNullException. A successful GS1 decode ends the search even
        /// when no product is found, so supplier and local references are only tried for non-GS1
        /// text.
        /// </summary>
        public async Task<BarcodeParseResult> ProcessBarcode_Product(string barcodeText, Guid? supplierId)
        {
            if (string.IsNullOrWhiteSpace(barcodeText))
            {
                throw new ArgumentNullException(nameof(barcodeText));
            }

            var gs1Data = await TryProcessGS1Async(barcodeText);

            if (gs1Data != null)
            {
                Product product = null;
                // AI 01 is preferred over AI 02, and a supplier is also required, so without
                // supplierId a GS1 result always carries a null Product.
                var productIdentifier = gs1Data.Gtin ?? gs1Data.TradeItemGtin;

                if (supplierId != null && !string.IsNullOrWhiteSpace(productIdentifier))
                {
                    product = await _productService.FindBySupplierGTINAsync(supplierId.Value, productIdentifier, [
                        nameof(Product.ProductType)
                        ]);
                }

                return new BarcodeParseResult
                {
                    BarcodeType = BarcodeType.GS1,
                    Product = product,
                    Gs1Data = gs1Data
                };
            }

            // Callers get a result typed Unknown instead of null when no lookup matches.
            return await FindIncomingLocalProduct(barcodeText, supplierId) ?? new BarcodeParseResult
            {
                BarcodeType = BarcodeType.Unknown
            };
        }

        /// <summary>
        /// First match wins, in this order: supplier reference (only when supplierId is given),
        /// product barcode, product reference. It returns null so each caller can choose its own
        /// fallback.
        /// </summary>
        private async Task<BarcodeParseResult> FindIncomingLocalProduct(string barcodeText, Guid? supplierId)
        {
            Product product = null;

            if (supplierId != null)
            {
                product = await _productService.FindBySupplierReferenceAsync(supplierId.Value, barcodeText);

                if (product != null)
                {
                    return new BarcodeParseResult
                    {
                        BarcodeType = BarcodeType.SupplierReference,
                        Product = product
                    };
                }
            }

            product = await _productService.FindByBarcodeAsync(barcodeText);

            if (product != null)
            {
                return new BarcodeParseResult
                {
                    BarcodeType = BarcodeType.ProductBarcode,
                    Product = product
                };
            }

            product = await _productService.FindByReferenceAsync(barcodeText);

            if (product != null)
            {
                return new BarcodeParseResult
                {
                    BarcodeType = BarcodeType.ProductReference,
                    Product = product
                };
            }

            return null;
        }

        /// <summary>
        /// Goods-out counterpart of FindIncomingLocalProduct: no supplier, so only the product
        /// barcode and then the product reference are tried. Returns null when nothing matches.
        /// </summary>
        private Task<BarcodeParseResult> FindOutgoingLocalProduct(string barcodeText) => FindIncomingLocalProduct(barcodeText, null);

        /// <summary>
        /// There is no GS1 decoding or blank-text check here. Null is returned, not an Unknown
        /// result, when the label code, product barcode and product reference all miss.
        /// </summary>
        public async Task<BarcodeParseResult> ProcessBarcode_HandlingUnit(string barcodeText)
        {
            var handlingUnit = await _handlingUnitService.FindByLabelCodeAsync(barcodeText);

            if (handlingUnit != null)
            {
                return new BarcodeParseResult
                {
                    BarcodeType = BarcodeType.HandlingUnit,
                    HandlingUnit = handlingUnit
                };
            }

            var product = await _productService.FindByBarcodeAsync(barcodeText);

            if (product != null)
            {
                return new BarcodeParseResult
                {
                    BarcodeType = BarcodeType.ProductBarcode,
                    Product = product
                };
            }

            product = await _productService.FindByReferenceAsync(barcodeText);

            if (product != null)
            {
                return new BarcodeParseResult
                {
                    BarcodeType = BarcodeType.ProductReference,
                    Product = product
                };
            }

            return null;
        }

        /// <summary>
        /// GS1 identifiers are matched against packaging GTINs, loading ProductPackagings and
        /// ProductType with the product. Non-GS1 text falls back to barcode, then reference.
        /// </summary>
        public async Task<BarcodeParseResult> ProcessBarcode_Product(string barcodeText)
        {
            if (string.IsNullOrWhiteSpace(barcodeText))
            {
                throw new ArgumentNullException(nameof(barcodeText));
            }

            var gs1Data = await TryProcessGS1Async(barcodeText);

            if (gs1Data != null)
            {
                Product product = null;
                var productIdentifier = gs1Data.Gtin ?? gs1Data.TradeItemGtin;

                if (!string.IsNullOrWhiteSpace(productIdentifier))
                {
                    product = await _productService.FindByPackagingGTINAsync(productIdentifier, [
                        nameof(Product.ProductPackagings),
                        nameof(Product.ProductType)
                        ]);
                }

                return new BarcodeParseResult
                {
                    BarcodeType = BarcodeType.GS1,
                    Product = product,
                    Gs1Data = gs1Data
                };
            }

            return await FindOutgoingLocalProduct(barcodeText) ?? new BarcodeParseResult
            {
                BarcodeType = BarcodeType.Unknown
            };
        }

        public async Task<Gs1Data> TryProcessGS1Async(string barcodeText)
        {
            // An empty field set means the text is not GS1, and the resulting null is what sends
            // the ProcessBarcode_Product methods to their local lookups.
            var fields = await _gs1Encoder.TryParse(barcodeText);

            if (!fields.Any())
            {
                return null;
            }

            // Keys are GS1 application identifiers, and an identifier absent from the scan leaves
            // its property null. Dates and counts go through the tolerant parsers below, so a
            // malformed value gives null instead of throwing.
            return new Gs1Data
            {
                Sscc = fields.GetValueOrDefault("00"),
                Gtin = fields.GetValueOrDefault("01"),
                TradeItemGtin = fields.GetValueOrDefault("02"),
                BatchOrLot = fields.GetValueOrDefault("10"),
                ProductionDate = TryParseDateTime(fields.GetValueOrDefault("11")),
                PackagingDate = TryParseDateTime(fields.GetValueOrDefault("13")),
                BestBeforeDate = TryParseDateTime(fields.GetValueOrDefault("15")),
                ExpirationDate = TryParseDateTime(fields.GetValueOrDefault("17")),
                SerialNumber = fields.GetValueOrDefault("21"),
                VariableCount = TryParseInt(fields.GetValueOrDefault("30")),
                TradeItemCount = TryParseInt(fields.GetValueOrDefault("37"))
            };
        }

        /// <summary>
        /// Reads a GS1 date (YYMMDD). Day 00 stands for the last day of the month, and the century is
        /// GS1's: a year 51 or more ahead of this one is in the past century, one 50 or more behind is
        /// in the next. A missing or invalid value gives null.
        /// </summary>
        private static DateTime? TryParseDateTime(string? value)
        {
            // Requiring exactly six ASCII digits means the int.Parse calls below cannot fail.
            // Null, shorter text such as 2401, or any non-digit gives null.
            if (value is not { Length: 6 } || !value.All(char.IsAsciiDigit))
            {
                return null;
            }

            var yy = int.Parse(value[..2]);
            var month = int.Parse(value[2..4]);
            var day = int.Parse(value[4..]);
            var thisYear = DateTime.Today.Year;
            // Worked example, if the current year were 2030: yy 85 gives 85 - 30 = 55, so shift is
            // -100 and the year is 2000 + 85 - 100 = 1985. yy 79 gives 49, so shift is 0 and the
            // year is 2079.
            var shift = yy - thisYear % 100 >= 51 ? -100 : yy - thisYear % 100 <= -50 ? 100 : 0;
            var year = thisYear - thisYear % 100 + yy + shift;

            // The month test runs first, so DaysInMonth is never called with a month outside 1 to
            // 12, which would throw. Day 00 passes because only days past the month end are
            // rejected: 240431 gives null, while 240400 goes on with day 0.
            if (month is < 1 or > 12 || day > DateTime.DaysInMonth(year, month))
            {
                return null;
            }

            // Day 0 becomes the month's length, so 240400 turns into 30 April of the resolved
            // year.
            return new DateTime(year, month, day == 0 ? DateTime.DaysInMonth(year, month) : day);
        }

        private static int? TryParseInt(string? value)
        {
            // A null or non-numeric value makes int.TryParse return false, which gives null
            // instead of zero.
            return int.TryParse(value, out var result) ? result : null;
        }
    }
}
