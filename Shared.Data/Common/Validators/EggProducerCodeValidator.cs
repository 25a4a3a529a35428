using FluentValidation;

namespace Shared.Common.Validators;

/// <summary>
/// Accepts the EU egg producer code: the production system digit (0 organic, 1 free range, 2 barn,
/// 3 cages), the two-letter country code, then the farm's registration characters, as in
/// "1PT1234567".
/// </summary>
public class EggProducerCodeValidator : AbstractValidator<string>
{
    public EggProducerCodeValidator()
    {
        RuleFor(code => code).Matches("^[0-3][A-Z]{2}[A-Z0-9]+$");
    }
}
