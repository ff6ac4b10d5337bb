-- The status database of one model, read by BrivoRixStatusPlugin: a row an object GUID and
-- attribute key. Dates are written as text such as 2026-03-01, yes/no values as Yes or No.
CREATE TABLE IF NOT EXISTS object_status (
    object_guid uuid NOT NULL,
    attribute_key text NOT NULL,
    value text NOT NULL,
    PRIMARY KEY (object_guid, attribute_key)
);
