<?xml version="1.0" encoding="UTF-8"?>
<eveapi version="2">
  <result>
    <rowset name="outposts">
      <row stationID="61000001" stationName="Home - Ring Hub" stationTypeID="21646" solarSystemID="1" corporationID="98000001" corporationName="Ring Builders" />
      <row stationID="61000002" stationName="Far - Reach Post" stationTypeID="21644" solarSystemID="4" corporationID="98000002" corporationName="Reach Works" />
    </rowset>
  </result>
</eveapi>
