/*
 * Declares an internal parser class in this namespace, which has no members.
 */
namespace NessusFilter.Parser {
    class NexposeParser {
    }
}
