<?xml version="1.0" encoding="utf-8"?>
<!-- Print version of a personification sheet (MDIDoc.GetPrintVer) as a plain text sheet for PrintForm. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
	<xsl:output method="text" encoding="utf-8"/>

	<xsl:variable name="nl" select="'&#13;&#10;'"/>
	<xsl:variable name="spaces" select="'                                                                                '"/>
	<xsl:variable name="rule" select="'---------------------------------------------------------------------'"/>

	<!-- text, then spaces up to width; a longer text keeps all its characters and gets one space -->
	<xsl:template name="pad">
		<xsl:param name="text"/>
		<xsl:param name="width"/>
		<xsl:value-of select="$text"/>
		<xsl:choose>
			<xsl:when test="string-length($text) &lt; $width">
				<xsl:value-of select="substring($spaces, 1, $width - string-length($text))"/>
			</xsl:when>
			<xsl:otherwise>
				<xsl:text> </xsl:text>
			</xsl:otherwise>
		</xsl:choose>
	</xsl:template>

	<!-- spaces, then text, right-aligned in width -->
	<xsl:template name="lpad">
		<xsl:param name="text"/>
		<xsl:param name="width"/>
		<xsl:if test="string-length($text) &lt; $width">
			<xsl:value-of select="substring($spaces, 1, $width - string-length($text))"/>
		</xsl:if>
		<xsl:value-of select="$text"/>
	</xsl:template>

	<xsl:template match="/PersonificationSheet">
		<xsl:variable name="rep" select="Representative"/>
		<xsl:text>ВЕДОМОСТЬ ПЕРСОНИФИКАЦИИ ПО ПЕНСИОННОМУ КОНТРАКТУ № </xsl:text>
		<xsl:value-of select="$rep/ContractId"/>
		<xsl:value-of select="$nl"/>
		<xsl:value-of select="$rule"/>
		<xsl:value-of select="$nl"/>
		<xsl:text>Номер контракта         : </xsl:text>
		<xsl:value-of select="Control/ContractNumber"/>
		<xsl:value-of select="$nl"/>
		<xsl:text>Тип контракта           : </xsl:text>
		<xsl:choose>
			<xsl:when test="Control/ContractType = '0'">фиксированный</xsl:when>
			<xsl:otherwise>не фиксированный</xsl:otherwise>
		</xsl:choose>
		<xsl:value-of select="$nl"/>
		<xsl:text>Пенсионный фонд         : </xsl:text>
		<xsl:value-of select="Control/PensionFundId"/>
		<xsl:value-of select="$nl"/>
		<xsl:text>Вкладчик                : </xsl:text>
		<xsl:value-of select="$rep/Name"/>
		<xsl:value-of select="$nl"/>
		<xsl:text>Идентификационный код   : </xsl:text>
		<xsl:value-of select="$rep/Id"/>
		<xsl:value-of select="$nl"/>
		<xsl:text>Взнос по контракту      : </xsl:text>
		<xsl:value-of select="$rep/Contribution"/>
		<xsl:value-of select="$nl"/>
		<xsl:text>Период                  : с </xsl:text>
		<xsl:value-of select="$rep/PeriodStartDate"/>
		<xsl:text> по </xsl:text>
		<xsl:value-of select="$rep/PeriodFinishDate"/>
		<xsl:value-of select="$nl"/>
		<xsl:text>Дата создания ведомости : </xsl:text>
		<xsl:value-of select="$rep/CreationDate"/>
		<xsl:value-of select="$nl"/>
		<xsl:value-of select="$nl"/>

		<xsl:text>Платежный документ № </xsl:text>
		<xsl:value-of select="Payment/Document/Id"/>
		<xsl:text> от </xsl:text>
		<xsl:value-of select="Payment/Document/Date"/>
		<xsl:value-of select="$nl"/>
		<xsl:text>Реквизиты               : </xsl:text>
		<xsl:value-of select="Payment/Document/Agent"/>
		<xsl:value-of select="$nl"/>
		<xsl:text>Сумма платежа           : </xsl:text>
		<xsl:value-of select="Payment/Contribution"/>
		<xsl:value-of select="$nl"/>
		<xsl:value-of select="$nl"/>

		<xsl:text>ПОЛУЧАТЕЛИ</xsl:text>
		<xsl:value-of select="$nl"/>
		<xsl:call-template name="recipients">
			<xsl:with-param name="list" select="$rep/Recipient"/>
		</xsl:call-template>
		<xsl:text>Количество получателей  : </xsl:text>
		<xsl:value-of select="$rep/Count"/>
		<xsl:text> (</xsl:text>
		<xsl:value-of select="normalize-space($rep/CountWord)"/>
		<xsl:text>)</xsl:text>
		<xsl:value-of select="$nl"/>
		<xsl:text>Сумма                   : </xsl:text>
		<xsl:value-of select="$rep/Overall"/>
		<xsl:value-of select="$nl"/>
		<xsl:text>Сумма прописью          : </xsl:text>
		<xsl:value-of select="normalize-space($rep/OverallWord)"/>
		<xsl:value-of select="$nl"/>

		<xsl:for-each select="Investor">
			<xsl:value-of select="$nl"/>
			<xsl:text>ВКЛАДЧИК: </xsl:text>
			<xsl:value-of select="Name"/>
			<xsl:text>, код </xsl:text>
			<xsl:value-of select="Id"/>
			<xsl:text>, контракт № </xsl:text>
			<xsl:value-of select="ContractId"/>
			<xsl:value-of select="$nl"/>
			<xsl:call-template name="recipients">
				<xsl:with-param name="list" select="Recipient"/>
			</xsl:call-template>
			<xsl:text>Количество получателей  : </xsl:text>
			<xsl:value-of select="Count"/>
			<xsl:text> (</xsl:text>
			<xsl:value-of select="normalize-space(CountWord)"/>
			<xsl:text>)</xsl:text>
			<xsl:value-of select="$nl"/>
			<xsl:text>Сумма                   : </xsl:text>
			<xsl:value-of select="Overall"/>
			<xsl:value-of select="$nl"/>
			<xsl:text>Сумма прописью          : </xsl:text>
			<xsl:value-of select="normalize-space(OverallWord)"/>
			<xsl:value-of select="$nl"/>
		</xsl:for-each>

		<xsl:value-of select="$nl"/>
		<xsl:value-of select="$rule"/>
		<xsl:value-of select="$nl"/>
		<xsl:text>ВСЕГО ПО ВЕДОМОСТИ      : </xsl:text>
		<xsl:value-of select="WordRepresentation/Overall"/>
		<xsl:value-of select="$nl"/>
		<xsl:text>Сумма прописью          : </xsl:text>
		<xsl:value-of select="normalize-space(WordRepresentation/OverallWord)"/>
		<xsl:value-of select="$nl"/>
		<xsl:text>Дата                    : </xsl:text>
		<xsl:value-of select="WordRepresentation/DocDate"/>
		<xsl:value-of select="$nl"/>
		<xsl:value-of select="$nl"/>

		<xsl:text>Ведомость заверил       : </xsl:text>
		<xsl:value-of select="$rep/Witness/Rank"/>
		<xsl:text> </xsl:text>
		<xsl:value-of select="$rep/Witness/Name"/>
		<xsl:value-of select="$nl"/>
		<xsl:text>Телефон                 : </xsl:text>
		<xsl:value-of select="$rep/Witness/Phone"/>
		<xsl:value-of select="$nl"/>
		<xsl:value-of select="$nl"/>
		<xsl:text>Подпись ____________________</xsl:text>
		<xsl:value-of select="$nl"/>
	</xsl:template>

	<!-- table of recipients: number, name, identification number, sum -->
	<xsl:template name="recipients">
		<xsl:param name="list"/>
		<xsl:value-of select="$rule"/>
		<xsl:value-of select="$nl"/>
		<xsl:text>№     ФИО                                Идент. номер           Сумма</xsl:text>
		<xsl:value-of select="$nl"/>
		<xsl:value-of select="$rule"/>
		<xsl:value-of select="$nl"/>
		<xsl:for-each select="$list">
			<xsl:call-template name="pad">
				<xsl:with-param name="text" select="Number"/>
				<xsl:with-param name="width" select="6"/>
			</xsl:call-template>
			<xsl:call-template name="pad">
				<xsl:with-param name="text" select="Name"/>
				<xsl:with-param name="width" select="35"/>
			</xsl:call-template>
			<xsl:call-template name="pad">
				<xsl:with-param name="text" select="AccountId"/>
				<xsl:with-param name="width" select="14"/>
			</xsl:call-template>
			<xsl:call-template name="lpad">
				<xsl:with-param name="text" select="Contribution"/>
				<xsl:with-param name="width" select="14"/>
			</xsl:call-template>
			<xsl:value-of select="$nl"/>
		</xsl:for-each>
		<xsl:value-of select="$rule"/>
		<xsl:value-of select="$nl"/>
	</xsl:template>
</xsl:stylesheet>
